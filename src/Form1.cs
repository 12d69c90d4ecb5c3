/*
 * Encrypts and decrypts the source text with either Playfair on a fixed 5×5 Latin square or
 * Vigenère with a progressive key over the 33-letter Russian alphabet, and shows the output in the
 * result box. The cipher is chosen by the combo box index: 0 for Playfair, otherwise Vigenère. The
 * buttons read the source and key boxes and call the static methods of the nested cipher classes.
 * Vigenère runs only after input_check accepts the key. check keeps the buttons enabled only while
 * the inputs the chosen cipher needs are filled in. It runs on key events, on a cipher change,
 * after clearing and after loading. Files hold a cipher tag line, then a text line, then a key
 * line for Vigenère.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Linq;

namespace lab_1
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Holds the key square that both Playfair methods in the nested pleyfort class read; the
        /// Vigenère class does not use it.
        /// </summary>
        private class Ciphers
        {
            const Int32 Size = 5;
            /// <summary>
            /// Holds 25 distinct Latin letters with no J, so every letter PrepareText can produce
            /// (A–Z with J turned into I) appears exactly once and FindPos always finds it.
            /// </summary>
            static Char[,] matrix = new Char[Size, Size]  {
            { 'C', 'R', 'Y', 'P', 'T' },
            { 'O', 'G', 'A', 'H', 'B' },
            { 'D', 'E', 'F', 'I', 'K' },
            { 'L', 'M', 'N', 'Q', 'S' },
            { 'U', 'V', 'W', 'X', 'Z' }
            };
            public Ciphers() { }
            public class pleyfort
            {
                /// <summary>
                /// Builds the Playfair ciphertext from the prepared letters, then puts the cipher
                /// letters back in place of the input letters so spaces and punctuation stay where
                /// they were.
                /// </summary>
                public static String encrypt_pleyfort(String plaintext)
                {
                    string text = PrepareText(plaintext);
                    string ciphertext = "";
                    for (int i = 0; i < text.Length; i += 2)
                    {
                        (int row1, int col1) = FindPos(text[i]);
                        (int row2, int col2) = FindPos(text[i + 1]);

                        // Same row: each letter takes its right neighbour, wrapping through %
                        // Size, so T at (0,4) becomes C at (0,0). Equal letters can only meet here
                        // as the pair XX, which gives ZZ.
                        if (row1 == row2)
                        {
                            ciphertext += matrix[row1, (col1 + 1) % Size].ToString();
                            ciphertext += matrix[row2, (col2 + 1) % Size].ToString();
                        }
                        else if (col1 == col2)
                        {
                            // Same column: each letter takes the one below it, wrapping from row 4
                            // back to row 0.
                            ciphertext += matrix[(row1 + 1) % Size, col1].ToString();
                            ciphertext += matrix[(row2 + 1) % Size, col2].ToString();
                        }
                        else
                        {
                            // Rectangle: each letter keeps its own row and takes its partner's
                            // column. For H at (1,3) and E at (2,1) this gives G and I.
                            ciphertext += matrix[row1, col2].ToString();
                            ciphertext += matrix[row2, col1].ToString();
                        }
                    }
                    string upper = plaintext.ToUpper();
                    upper = upper.Replace('J', 'I');
                    int ind1 = 0;
                    int ind2 = 0;
                    int ind3 = 0;
                    string results = "";
                    // Both Replace calls swap one character for one, so plaintext and upper keep
                    // the same length and ind3 indexes both alike.
                    plaintext = plaintext.Replace("J", "I").Replace("j", "I");
                    // Walks three cursors: ind1 over the prepared text, ind2 over the cipher
                    // letters and ind3 over the input. A match uses one cipher letter and moves on
                    // in both texts. An X in the prepared text that is not the input's next letter
                    // uses a cipher letter and leaves ind3 in place. Any other input character is
                    // copied as it is.
                    while (true)
                    {
                        // Example: "Hello" prepares to HELXLO and encrypts to GIQUUD. At ind1 = 3
                        // the X is not the input's next letter L, so U is emitted without moving
                        // ind3, and the result is "GIQUUD". Lowercase input letters come out upper
                        // case, because the match uses upper.
                        if (ind1 < text.Length && ind3 < plaintext.Length)
                        {
                            if (text[ind1] == upper[ind3])
                            {
                                results += ciphertext[ind2].ToString();
                                ind2++;
                                ind1++;
                                ind3++;
                            }
                            else if (text[ind1] == 'X' && upper.Skip(ind3).FirstOrDefault(c => c >= 'A' && c <= 'Z') != 'X')
                            {
                                results += ciphertext[ind2].ToString();
                                ind2++;
                                ind1++;
                            }
                            else
                            {
                                results += plaintext[ind3].ToString();
                                ind3++;
                            }
                        }
                        else if (ind3 >= plaintext.Length)
                        {
                            results += ciphertext[ind2].ToString();
                            ind2++;
                        }
                        else
                        {
                            results += plaintext[ind3].ToString();
                            ind3++;
                        }
                        // The loop ends only when both the input and the cipher letters are used
                        // up.
                        if (ind3 >= plaintext.Length && ind2 >= ciphertext.Length)
                        {
                            break;
                        }
                    }
                    return results;
                }

                /// <summary>
                /// Runs the Playfair rules in reverse on the input letters, paired as they stand
                /// with no X inserted, then puts the decrypted letters back in place of the input
                /// letters.
                /// </summary>
                public static String decrypt_pleyfort(String plaintext)
                {
                    // No X is inserted, so the pairs fall exactly as the letters of an encrypted
                    // text were paired.
                    string text = PrepareText(plaintext, false);
                    string ciphertext = "";
                    for (int i = 0; i < text.Length; i += 2)
                    {
                        (int row1, int col1) = FindPos(text[i]);
                        (int row2, int col2) = FindPos(text[i + 1]);

                        if (row1 == row2)
                        {
                            // Adding 4 mod 5 steps one cell left, which undoes the right shift of
                            // encryption: C at (0,0) goes back to T at (0,4).
                            ciphertext += matrix[row1, (col1 + 4) % Size].ToString();
                            ciphertext += matrix[row2, (col2 + 4) % Size].ToString();
                        }
                        else if (col1 == col2)
                        {
                            // Adding 4 mod 5 steps one row up, which undoes the downward shift.
                            ciphertext += matrix[(row1 + 4) % Size, col1].ToString();
                            ciphertext += matrix[(row2 + 4) % Size, col2].ToString();
                        }
                        else
                        {
                            // The rectangle swap is its own inverse, so this is the same rule as
                            // in encryption.
                            ciphertext += matrix[row1, col2].ToString();
                            ciphertext += matrix[row2, col1].ToString();
                        }
                    }
                    // Each input letter in A–Z, of either case, takes the next decrypted letter in
                    // order. Every other character is copied unchanged.
                    text = "";
                    int index = 0;
                    string upper = plaintext.ToUpper();
                    // Inserted X letters stay in the output, so GIQUUD decrypts to HELXLO. With an
                    // odd letter count, the last decrypted letter of the padded pair is dropped,
                    // because index stops at the count of input letters.
                    for (int i = 0; i < plaintext.Length; i++)
                    {
                        if (upper[i] >= 'A' && upper[i] <= 'Z')
                        {
                            text += ciphertext[index].ToString();
                            index++;
                        }
                        else
                            text += plaintext[i].ToString();
                    }
                    return text;
                }

                /// <summary>
                /// Builds the Playfair text: upper case, J as I, only A–Z, an X between two equal
                /// letters other than X when splitDoubles is true (for encryption), and an even
                /// length.
                /// </summary>
                private static String PrepareText(string input, bool splitDoubles = true)  // готовим строку для зашифровки
                {
                    input = input.ToUpper().Replace("J", "I").Replace("j", "I"); // заменяем буквы J на I
                    //плейфер стандартизует i и j так чтобы были либо обе I, либо обе J
                    string textWithout = "";
                    for (int i = 0; i < input.Length; i++)  // удаляем лишние символы
                        if (input[i] >= 'A' && input[i] <= 'Z')
                            textWithout += input[i].ToString();
                    // Every adjacent equal pair in the whole text is split, not only pairs that
                    // line up as digraphs. The bound is read again as the string grows, so "LLL"
                    // becomes LXLXL and then pads to LXLXLX.
                    if (splitDoubles)
                        for (int i = 0; i < textWithout.Length - 1; i++)  // добавляем X если есть буквы, которые дублируют друг друга 
                            if (textWithout[i] == textWithout[i + 1] && textWithout[i] != 'X')
                                textWithout = textWithout.Insert(i + 1, "X");
                    if (textWithout.Length % 2 != 0)   // дополняем X если нечётная длина
                        textWithout += "X";
                    return textWithout;
                }

                /// <summary>
                /// Scans the 25 cells in order. It returns (-1, -1) for a character outside the
                /// square, which PrepareText's output never holds.
                /// </summary>
                private static (int, int) FindPos(char c)   // находим индекс в матрице по символу
                {
                    if (c == 'J')
                        c = 'I';
                    for (int i = 0; i < Size; i++)
                    {
                        for (int j = 0; j < Size; j++)
                        if (matrix[i, j] == c)
                        return (i, j);
                    }
                    return (-1, -1);
                }
            }

            public class vigener
            {
                /// <summary>
                /// Holds 33 letters with Ё between Е and Ж. A letter's index 0–32 is its shift, so
                /// А shifts by 0.
                /// </summary>
                private static string Alfabet = "АБВГДЕЁЖЗИЙКЛМНОПРСТУФХЦЧШЩЪЫЬЭЮЯ";

                /// <summary>
                /// Метод расшифровывания
                /// </summary>
                /// <param name="input">Текст для расшифровки</param>
                /// <param name="key">Ключ для расшифровки</param>
                /// <returns>Расшифрованный текст</returns>
                public static string decrypt(string key, ref string input)
                {
                    // The upper-cased text is written back through ref, so the caller's variable
                    // changes too. Output letters are always upper case.
                    input = input.ToUpper();
                    string results = "";
                    // The expanded key holds at least one letter per Cyrillic letter of the input,
                    // so key[ind_key] stays in range.
                    key = create_key(key, input);
                    int ind_key = 0;
                    int IndexAlfabet, IndexKey, i;
                    for (i = 0; i < input.Length; i++)
                    {
                        // These are the Unicode code points of А–Я and of Ё. Only these letters
                        // use a key letter, so spaces and punctuation don't advance the key.
                        if (input[i] >= 1040 && input[i] <= 1071 || input[i] == 1025)
                        {
                            IndexAlfabet = Alfabet.IndexOf(input[i]);
                            IndexKey = Alfabet.IndexOf(key[ind_key]);
                            ind_key++;
                            // Adding Alfabet.Length keeps the value non-negative before the
                            // modulo. For А (0) with key letter Б (1), (0 − 1 + 33) % 33 = 32
                            // gives Я.
                            int c = (IndexAlfabet - IndexKey + Alfabet.Length) % Alfabet.Length;
                            results += Alfabet[c].ToString();
                        }
                        else
                            results += input[i].ToString();
                    }

                    return results;
                }

                /// <summary>
                /// Метод зашифровывания
                /// </summary>
                /// <param name="input">Текст для зашифровки</param>
                /// <param name="key">Ключ для зашифровки</param>
                /// <returns>Зашифровнный текст</returns>
                public static string crypt(string key, ref string input)
                {
                    input = input.ToUpper();
                    string results = "";
                    key = create_key(key, input);
                    int ind_key = 0;
                    int IndexAlfabet, IndexKey;
                    for (int i = 0; i < input.Length; i++)
                    {
                        if (input[i] >= 1040 && input[i] <= 1071 || input[i] == 1025)
                        {
                            IndexAlfabet = Alfabet.IndexOf(input[i]);
                            IndexKey = Alfabet.IndexOf(key[ind_key]);
                            ind_key++;
                            // For Я (32) with key letter Б (1), 33 % 33 = 0 wraps to А.
                            int c = (IndexAlfabet + IndexKey) % Alfabet.Length;
                            results += Alfabet[c].ToString();
                        }
                        else
                            results += input[i].ToString();
                    }
                    return results;
                }

                /// <summary>
                /// Расширение ключа (побуквенный сдвиг)
                /// </summary>
                /// <param name="key">Ключ</param>
                /// <param name="input">Исходный текст</param>
                /// <returns></returns>
                private static string create_key(string key, string input)
                {
                    var results = key.ToUpper().Replace(" ", "");
                    // The count of key letters still needed. If the key already covers the text,
                    // this is zero or negative and the loop adds nothing.
                    int element = real_length(input) - results.Length;

                    // Step i appends the successor of results[i]. Each later period of the key is
                    // the one before it moved up one letter: key АБ for six letters becomes
                    // АББВВГ. results always has more than i characters, provided the key has at
                    // least one letter, which check_key ensures before this runs.
                    for (int i = 0; i < element; i++)
                    {
                        // Follows the order of Alfabet rather than of code points. Я wraps to А, Ё
                        // is followed by Ж, and Е is followed by Ё, since Ё lies outside the code
                        // point range of А–Я and Е + 1 would give Ж.
                        if (results[i] == 1071)
                            results += 'А';
                        else if (results[i] == 1025)
                            results += 'Ж';
                        else if (results[i] == 1045)
                            results += 'Ё';
                        else
                            results += ((Char)(results[i] + 1)).ToString();
                    }
                    return results;
                }

                /// <summary>
                /// Подсчет кол-ва измененных символов
                /// </summary>
                /// <param name="input">Текст</param>
                /// <returns>Измененное кол-во</returns>
                public static int real_length(string input)
                {
                    // Counts the same letters that crypt and decrypt shift. The result sizes the
                    // expanded key and is used in the key length check.
                    input = input.ToUpper();
                    int ans = 0;
                    for (int i = 0; i < input.Length; i++)
                        if ((input[i] >= 1040 && input[i] <= 1071) || input[i] == 1025)
                            ans++;
                    return ans;
                }
            }
        }

        private static Int32 Max(Int32 num1, Int32 num2)
        {
            return (num1 > num2 ? num1 : num2);
        }

        /// <summary>
        /// If input_check fails, ciphertext stays empty and the result box is cleared. Through ref
        /// only the local copy is upper-cased, and the source box keeps its text.
        /// </summary>
        private void btn_encrypt_click(Object Sender, EventArgs e)
        {
            string plaintext = tbox_plaintext.Text;
            string ciphertext = "";
            if (cbox_ciphertype.SelectedIndex == 0)
                ciphertext = Ciphers.pleyfort.encrypt_pleyfort(plaintext);
            else
            {
                string key = tbox_key.Text;
                if (input_check(plaintext, key))
                    ciphertext = Ciphers.vigener.crypt(key, ref plaintext);
            }
            tbox_result.Text = ciphertext;
        }
        
        /// <summary>
        /// Mirrors btn_encrypt_click, calling the decrypting methods.
        /// </summary>
        private void btn_decrypt_click(Object Sender, EventArgs e)
        {
            string plaintext = tbox_plaintext.Text;
            string ciphertext = "";
            if (cbox_ciphertype.SelectedIndex == 0)
                ciphertext = Ciphers.pleyfort.decrypt_pleyfort(plaintext);
            else
            {
                string key = tbox_key.Text;
                if (input_check(plaintext, key))
                    ciphertext = Ciphers.vigener.decrypt(key, ref plaintext);
            }
            tbox_result.Text = ciphertext;
        }

        /// <summary>
        /// Empties the three text boxes and disables the buttons again. The cipher stays chosen.
        /// </summary>
        private void btn_clear_click(Object Sender, EventArgs e)
        {
            tbox_plaintext.Clear();
            tbox_key.Clear();
            tbox_result.Clear();
            check();
        }

        /// <summary>
        /// The key box is enabled only for Vigenère. On a switch to Playfair the key text is kept,
        /// but check then ignores it.
        /// </summary>
        private void block_key_edit(Object Sender, EventArgs e)
        {
            ComboBox sender = Sender as ComboBox;
            if (sender.SelectedIndex == 0)
                tbox_key.Enabled = false;
            else
                tbox_key.Enabled = true;
            check();
        }

        /// <summary>
        /// Runs input_check only for its error messages; the result is discarded.
        /// </summary>
        private void btn_check(object Sender, EventArgs e)
        {
            input_check(tbox_plaintext.Text, tbox_key.Text);
        }

        /// <summary>
        /// Playfair always passes. For Vigenère the key must be valid and must not have more
        /// Cyrillic letters than the text.
        /// </summary>
        private bool input_check(string text, string key)
        {
            if (cbox_ciphertype.SelectedIndex == 1)
            {
                // Reads the text boxes directly rather than the parameters; both callers pass
                // those same box texts. Equal letter counts pass.
                if (Ciphers.vigener.real_length(tbox_key.Text) > Ciphers.vigener.real_length(tbox_plaintext.Text))
                {
                    MessageBox.Show($"Длина ключа должна быть меньше длины шифруемого текста", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }
                if (!check_key(key))
                {

                    MessageBox.Show("Ключ должен содержать только символы кириллицы", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }
            }
            return true;

        }

        private bool check_key(String key)
        {
            // Allows only А–Я and Ё once spaces are removed. A key that is empty or holds only
            // spaces fails, as it has no letter to shift by.
            key = key.ToUpper().Replace(" ", "");
            for (int i = 0; i < key.Length; i++)
                if ((key[i] < 'А' || key[i] > 'Я') && (key[i] != 'Ё'))
                    return false;
            return key.Length > 0;
        }

        private void is_btn_enable(Object sender, KeyEventArgs e)
        {
            check();
        }

        /// <summary>
        /// TextLength counts any character, so a text of spaces enables the buttons. Both ciphers
        /// then copy the non-letters unchanged.
        /// </summary>
        public void check()
        {
            if (cbox_ciphertype.SelectedIndex != 0)
            {
                if (tbox_plaintext.TextLength > 0 && tbox_key.TextLength > 0)
                {
                    btn_crypt.Enabled = true;
                    btn_decrypt.Enabled = true;
                }
                else
                {
                    btn_crypt.Enabled = false;
                    btn_decrypt.Enabled = false;
                }
            }
            else
            {
                if (tbox_plaintext.TextLength > 0)
                {
                    btn_crypt.Enabled = true;
                    btn_decrypt.Enabled = true;
                }
                else
                {
                    btn_crypt.Enabled = false;
                    btn_decrypt.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Swallows every typed character, so the combo box text can't be edited by typing.
        /// </summary>
        private void key_block(Object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        public Form1()
        {
            InitializeComponent();
            cbox_ciphertype.KeyPress += new KeyPressEventHandler(key_block);
            // Set before block_key_edit is subscribed below, so that handler doesn't run here. The
            // disabled key box and buttons set up in InitializeComponent already fit Playfair.
            cbox_ciphertype.SelectedIndex = 0;

            tbox_key.KeyDown += new KeyEventHandler(is_btn_enable);
            tbox_plaintext.KeyDown += new KeyEventHandler(is_btn_enable);
            // KeyDown comes before the keystroke changes the text, so the KeyUp call is the one
            // that sees the new length.
            tbox_key.KeyUp += new KeyEventHandler(is_btn_enable);
            tbox_plaintext.KeyUp += new KeyEventHandler(is_btn_enable);

            cbox_ciphertype.SelectedIndexChanged += new EventHandler(block_key_edit);
            btn_crypt.Click += new EventHandler(btn_encrypt_click);
            btn_decrypt.Click += new EventHandler(btn_decrypt_click);
            btn_clear.Click += new EventHandler(btn_clear_click);

            menu_load.Click += load;
            menu_save.Click += save;
        }

        private void checkedListBox1_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void tbox_key_TextChanged(object sender, EventArgs e)
        {

        }

        private void tbox_cryptotext_TextChanged(object sender, EventArgs e)
        {

        }

        private void cbox_ciphertype_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
        private void load(object sender, EventArgs e)
        {
            string ofile;
            openFileDialog1.InitialDirectory = "C:\\";
            openFileDialog1.Filter = "Text files (*.txt)|*.txt|All files (*.*)|*.*";
            openFileDialog1.Title = "Выберите файл";

            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                ofile = openFileDialog1.FileName;
                MessageBox.Show($"Выбранный файл: {ofile}");
                using (StreamReader sr = new StreamReader(ofile))
                {
                    var cipher_type = sr.ReadLine();
                    // Any first line other than "1", a missing one included, is read as Vigenère.
                    if (cipher_type == "1")
                    {
                        // Changing the index runs block_key_edit, which calls check before the
                        // text is loaded, so check runs again once the boxes are filled.
                        cbox_ciphertype.SelectedIndex = 0;
                        // The saved result goes into the source box, so a loaded ciphertext is
                        // ready for the opposite action.
                        tbox_plaintext.Text = sr.ReadLine();
                        check();
                    }
                    else
                    {
                        cbox_ciphertype.SelectedIndex = 1;
                        tbox_plaintext.Text = sr.ReadLine();
                        tbox_key.Text = sr.ReadLine();
                        check();
                    }
                }
            }
        }

        /// <summary>
        /// Saves the result in the format load reads: "1" and the text for Playfair, or "2", the
        /// text and the key for Vigenère.
        /// </summary>
        private void save(object sender, EventArgs e)
        {
            saveFileDialog1.Filter = "Text files (*.txt)|*.txt|All files (*.*)|*.*";
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                using (StreamWriter sw = new StreamWriter(saveFileDialog1.FileName))
                {
                    sw.WriteLine(cbox_ciphertype.SelectedIndex == 0 ? "1" : "2");
                    sw.WriteLine(tbox_result.Text);
                    if (cbox_ciphertype.SelectedIndex != 0)
                        sw.WriteLine(tbox_key.Text);
                }
            }
        }

        private void Form1_Load(object sender, EventArgs e)
        {

        }
    }
}
