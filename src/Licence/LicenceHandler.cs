/*
 * Checks a licence token and saves it to disk. Validate decrypts the token with a fixed prefix
 * plus a generated identifier, splits the text on '@' and accepts it only if the first field
 * matches that identifier and the current time is inside the From–To range. Any failure, including
 * a short field list, returns false. FileGenerator writes the token as UTF-8 to license.albeza in
 * the working directory.
 */
namespace DorbeZo.Tools.AlbeZa.App.Licence {
    using System;
    using System.Globalization;
    using System.IO;
    using System.Text;
    using System.Windows.Forms;

    public class LicenceHandler {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public bool Validate(string token)
        {
            try
            {
                string Value = Encrypter.DecryptString("RalviLinSafe72fd59a83ha8eNaapzG0212" + UIDGenerator.GenerateUID("uid-source"), token);

                string[] Words = Value.Split('@');

                // A token made for a different identifier fails here.
                if (Words[0] != UIDGenerator.GenerateUID("uid-source"))
                {
                    return false;
                }

                CultureInfo enUS = CultureInfo.InvariantCulture; // لأن تاریخ‌ها به شکل انگلیسی ذخیره شده‌اند

                DateTime From = DateTime.Parse(Words[1], enUS);
                DateTime To = DateTime.Parse(Words[2], enUS);

                // Both bounds count as valid.
                if (DateTime.Now < From || DateTime.Now > To) return false;

                var UserCount = int.Parse(Words[6]);
                var userCountCreatate = Words[7];
                return true;

            }
            catch (Exception ex) { return false; }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public void FileGenerator(string Token) {
            try {

                // An old file is removed, so only the new token remains.
                if (File.Exists("license.albeza")) {
                    File.Delete("license.albeza");
                }

                using (FileStream fs = File.Create("license.albeza")) {
                    byte[] info = new UTF8Encoding(true).GetBytes(Token);
                    fs.Write(info, 0, info.Length);
                }
            } catch (Exception ex) {

            }
        }

    }
}
