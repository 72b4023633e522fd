/*
 * Stores and reads string settings in the current user's registry under three roots taken from
 * ParProg: a program key, a workstation key, and a databases key that holds one subkey per
 * database. Each public method opens the keys it needs itself, catches every exception, shows it
 * in a message box, and returns false or the caller's default instead of throwing. Some save
 * methods only write into keys that already exist, so ProgKeyCreate has to run first for them to
 * succeed; others create missing keys on demand. Renaming a database entry is done by copying its
 * subkey tree under the new name and then deleting the old tree.
 */
using System;
using Microsoft.Win32;
using System.Windows.Forms;

namespace DMSForms
{
    /// <summary>
    /// All members are static and share no fields; every call opens fresh registry handles, so
    /// calls can come in any order apart from the need for the roots to exist.
    /// </summary>
    class FunReg
    {


        /// <summary>
        /// Zapis do rejestrów ogólnych
        /// </summary>
        /// <param name="par_nazwa">Nazwa klucza w rejestrach</param>
        /// <param name="par_wartosc">Wartość klucza do zapisu</param>
        /// <returns>true/false</returns>
        public static bool ProgKeySave(string par_nazwa, string par_wartosc)
        {
            // The try covers both the open and the write, so a denied or failed write reaches the
            // caller only as false after a message box.
            try
            {
                Microsoft.Win32.RegistryKey rKey;
                // The second argument opens the key writable, which SetValue needs. OpenSubKey
                // returns null when the program key is missing, and this method does not create
                // it, so it returns false until ProgKeyCreate has run.
                rKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(ParProg.KluczProgramu, true);
                if ((rKey != null))
                {
                    // Values are stored as REG_SZ because every read method in this class casts
                    // the result to string.
                    rKey.SetValue(par_nazwa, par_wartosc, Microsoft.Win32.RegistryValueKind.String);
                    rKey.Close();
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Błąd zapisu do rejestrów", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
        }

        /// <summary>
        /// Odczyt z rejestrów
        /// </summary>
        /// <param name="par_nazwa">Wartosc klucza w rejestrach</param>
        /// <param name="par_default">Wartosc domyslna</param>
        /// <returns>Odczytana wartość</returns>
        public static string ProgKeyRead(string par_nazwa, string par_default)
        {
            try
            {
                Microsoft.Win32.RegistryKey rKey;
                // A read-only open is enough here. GetValue returns par_default when the value
                // name is absent. If a non-string value sits under that name, the string cast
                // throws InvalidCastException, which is caught below, so the caller gets the
                // default after a message.
                rKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(ParProg.KluczProgramu);
                if ((rKey != null))
                    return (string)rKey.GetValue(par_nazwa, par_default);
                else
                    return par_default;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Błąd zapisu do rejestrów", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return par_default;
            }
        }

        /// <summary>
        /// Zapis do rejestrów podklucza w katalogu ogólnym
        /// </summary>
        /// <param name="par_subkey">Nazwa podkatalogu</param>
        /// <param name="par_nazwa">Nazwa klucza w rejestrach</param>
        /// <param name="par_wartosc">Wartość klucza do zapisu</param>
        /// <returns>true/false</returns>
        public static bool ProgSubKeySave(string par_subkey, string par_nazwa, string par_wartosc)
        {

            // par_subkey may itself hold backslashes; for example, "A\B" addresses two nested
            // levels below the program key.
            string t_klucz = ParProg.KluczProgramu + @"\" + par_subkey;
            try
            {
                Microsoft.Win32.RegistryKey rKey;
                // If the subkey is missing it falls back to CreateSubKey, which also creates every
                // missing key along the path. Unlike ProgKeySave, this succeeds even before
                // ProgKeyCreate has run.
                rKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(t_klucz, true);
                if ((rKey == null))
                    rKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(t_klucz);
                // This guards against CreateSubKey returning null instead of a key when it cannot
                // create one.
                if ((rKey != null))
                {
                    rKey.SetValue(par_nazwa, par_wartosc, Microsoft.Win32.RegistryValueKind.String);
                    rKey.Close();
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Błąd zapisu do rejestrów", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
        }

        /// <summary>
        /// Odczyt podklucza w katalogu ogólnym
        /// </summary>
        /// <param name="par_subkey">Nazwa podkatalogu</param>
        /// <param name="par_nazwa">Wartosc klucza w rejestrach</param>
        /// <param name="par_default">Wartosc domyslna</param>
        /// <returns>Odczytana wartość</returns>
        public static string ProgSubKeyRead(string par_subkey, string par_nazwa, string par_default)
        {
            // Reading never creates the subkey; a missing subkey or value name yields par_default.
            string t_klucz = ParProg.KluczProgramu + @"\" + par_subkey;
            try
            {
                Microsoft.Win32.RegistryKey rKey;
                rKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(t_klucz);
                if ((rKey != null))
                    return (string)rKey.GetValue(par_nazwa, par_default);
                else
                    return par_default;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Błąd zapisu do rejestrów", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return par_default;
            }
        }

        /// <summary>
        /// Tworzenie struktury katalogów w rejestrach
        /// </summary>
        /// <returns>true/false</returns>
        public static bool ProgKeyCreate()
        {
            // The three roots are created one after another. If one step throws, the roots already
            // created stay in place and the method returns false.
            try
            {
                Microsoft.Win32.RegistryKey rKey;
                rKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(ParProg.KluczProgramu);
                // CreateSubKey would also open an existing key; checking with OpenSubKey first
                // avoids opening a writable handle when the key is already there.
                if (rKey == null)
                    rKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(ParProg.KluczProgramu);
                // rKey is closed before the variable is reused, so each root's handle is released
                // before the next root is opened.
                rKey.Close();
                rKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(ParProg.KluczBazy);
                if (rKey == null)
                    rKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(ParProg.KluczBazy);
                rKey.Close();
                rKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(ParProg.KluczStanowiska);
                if (rKey == null)
                    rKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(ParProg.KluczStanowiska);
                rKey.Close();
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Błąd rejestu", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
        }

        /// <summary>
        /// Odczyt konfiguracji w rejestrach stanowiska
        /// </summary>
        /// <param name="par_nazwa">Wartosc klucza w rejestrach</param>
        /// <param name="par_default">Wartosc domyslna</param>
        /// <returns>Odczytana wartość</returns>
        public static string StanKeyRead(string par_nazwa, string par_default)
        {
            try
            {
                Microsoft.Win32.RegistryKey rKey;
                // Same lookup as ProgKeyRead, but against the workstation root.
                rKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(ParProg.KluczStanowiska);
                if ((rKey != null))
                    return (string)rKey.GetValue(par_nazwa, par_default);
                else
                    return par_default;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Błąd zapisu do rejestrów", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return par_default;
            }
        }

        /// <summary>
        /// Zapis konfiguracji w rejestrach stanowiska
        /// </summary>
        /// <param name="par_nazwa">Nazwa klucza w rejestrach</param>
        /// <param name="par_wartosc">Wartość klucza do zapisu</param>
        /// <returns>true/false</returns>
        public static bool StanKeySave(string par_nazwa, string par_wartosc)
        {
            try
            {
                Microsoft.Win32.RegistryKey rKey;
                // Like ProgKeySave, this does not create the workstation root, so it returns false
                // until ProgKeyCreate has made it.
                rKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(ParProg.KluczStanowiska, true);
                if ((rKey != null))
                {
                    rKey.SetValue(par_nazwa, par_wartosc, Microsoft.Win32.RegistryValueKind.String);
                    rKey.Close();
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Błąd zapisu do rejestrów", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
        }

        /// <summary>
        /// Zapis do rejestrów podklucza w katalogu stanowiska
        /// </summary>
        /// <param name="par_subkey">Nazwa podkatalogu</param>
        /// <param name="par_nazwa">Nazwa klucza w rejestrach</param>
        /// <param name="par_wartosc">Wartość klucza do zapisu</param>
        /// <returns>true/false</returns>
        public static bool StanSubKeySave(string par_subkey, string par_nazwa, string par_wartosc)
        {
            // The subkey is addressed relative to the workstation root and created on demand,
            // including any missing parents, as in ProgSubKeySave.
            string t_klucz = ParProg.KluczStanowiska + @"\" + par_subkey;
            try
            {
                Microsoft.Win32.RegistryKey rKey;
                rKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(t_klucz, true);
                if ((rKey == null))
                    rKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(t_klucz);
                if ((rKey != null))
                {
                    rKey.SetValue(par_nazwa, par_wartosc, Microsoft.Win32.RegistryValueKind.String);
                    rKey.Close();
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Błąd zapisu do rejestrów", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
        }

        /// <summary>
        /// Odczyt podklucza w katalogu stanowiska
        /// </summary>
        /// <param name="par_subkey">Nazwa podkatalogu</param>
        /// <param name="par_nazwa">Wartosc klucza w rejestrach</param>
        /// <param name="par_default">Wartosc domyslna</param>
        /// <returns>Odczytana wartość</returns>
        public static string StanSubKeyRead(string par_subkey, string par_nazwa, string par_default)
        {
            string t_klucz = ParProg.KluczStanowiska + @"\" + par_subkey;
            try
            {
                Microsoft.Win32.RegistryKey rKey;
                rKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(t_klucz);
                if ((rKey != null))
                    return (string)rKey.GetValue(par_nazwa, par_default);
                else
                    return par_default;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Błąd zapisu do rejestrów", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return par_default;
            }
        }

        /// <summary>
        /// Zapis konfiguracji w rejestrach bazy
        /// </summary>
        /// <param name="baza_nazwa">Nazwa bazy w rejestrze</param>
        /// <param name="par_nazwa">Nazwa klucza do zapisu</param>
        /// <param name="par_wartosc">Wartość klucza do zapisu</param>
        /// <returns>true/false</returns>
        public static bool BaseKeySave(string baza_nazwa, string par_nazwa, string par_wartosc)
        {
            try
            {
                Microsoft.Win32.RegistryKey rKey;
                // Both the databases root and the per-database subkey are created on demand, so
                // this save works on a fresh profile without ProgKeyCreate.
                rKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(ParProg.KluczBazy, true);
                if ((rKey == null))
                    rKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(ParProg.KluczBazy);
                Microsoft.Win32.RegistryKey sKey;
                // The subkey is opened writable or freshly created, because SetValue on a
                // read-only handle throws.
                sKey = rKey.OpenSubKey(baza_nazwa, true);
                if ((sKey == null))
                    sKey = rKey.CreateSubKey(baza_nazwa);
                sKey.SetValue(par_nazwa, par_wartosc, Microsoft.Win32.RegistryValueKind.String);
                // The handles are closed only on the success path; after an exception they are
                // left to be finalized.
                rKey.Close();
                sKey.Close();
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Błąd zapisu do rejestrów bazy", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
        }

        /// <summary>
        /// Zapis w rejestach bazy w katalogu Login
        /// </summary>
        /// <returns>true/false</returns>
        public static bool BaseKeySaveLogin(string par_nazwa, string par_rodzaj, string par_lokalizacja, string par_baza, string par_login, string par_haslo)
        {
            try
            {
                // The password is passed through FunHas.HasloKoduj with the login as the second
                // argument. BaseKeyReadLogin reverses this with HasloDekoduj and the stored Login
                // value, so Haslo and Login have to be written together.
                par_haslo = FunHas.HasloKoduj(par_haslo, par_login);
                Microsoft.Win32.RegistryKey rKey;
                rKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(ParProg.KluczBazy, true);
                if ((rKey == null))
                    rKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(ParProg.KluczBazy);
                Microsoft.Win32.RegistryKey sKey;
                sKey = rKey.OpenSubKey(par_nazwa, true);
                if ((sKey == null))
                    sKey = rKey.CreateSubKey(par_nazwa);
                // These five value names are exactly the ones BaseKeyReadLogin reads back, so
                // renaming one here requires the same change there.
                sKey.SetValue("Rodzaj", par_rodzaj, Microsoft.Win32.RegistryValueKind.String);
                sKey.SetValue("Lokalizacja", par_lokalizacja, Microsoft.Win32.RegistryValueKind.String);
                sKey.SetValue("Nazwa", par_baza, Microsoft.Win32.RegistryValueKind.String);
                sKey.SetValue("Login", par_login, Microsoft.Win32.RegistryValueKind.String);
                sKey.SetValue("Haslo", par_haslo, Microsoft.Win32.RegistryValueKind.String);
                rKey.Close();
                sKey.Close();
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Błąd zapisu do rejestrów bazy", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
        }

        /// <summary>
        /// Odczyt klucza z rejestrów bazy
        /// </summary>
        /// <param name="par_baza">Wartosc dla bazy</param>
        /// <param name="par_nazwa">Wartosc klucza w rejestrach</param>
        /// <param name="par_default">Wartosc domyslna</param>
        /// <returns>Odczytana wartość</returns>
        public static string BaseKeyRead(string par_baza, string par_nazwa, string par_default)
        {
            // wynik starts at the default, so a missing databases root or a missing database
            // subkey returns it unchanged.
            string wynik = par_default;
            try
            {
                Microsoft.Win32.RegistryKey rKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(ParProg.KluczBazy);
                if ((rKey != null))
                {
                    Microsoft.Win32.RegistryKey bKey;
                    bKey = rKey.OpenSubKey(par_baza);
                    if ((bKey != null))
                    {
                        // GetValue supplies par_default when the value name is absent, so an
                        // existing database without this setting also yields the default.
                        wynik = (string)bKey.GetValue(par_nazwa, par_default);
                        bKey.Close();
                        rKey.Close();
                    }
                }
                return wynik;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Błąd odczytu rejestrów", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return par_default;
            }
        }

        /// <summary>
        /// Odczyt danych z rejestrów bazy w katalogu Login
        /// </summary>
        /// <returns>true/false</returns>
        public static bool BaseKeyReadLogin(string par_nazwa, ref string par_rodzaj, ref string par_lokalizacja, ref string par_baza, ref string par_login, ref string par_haslo)
        {
            try
            {
                Microsoft.Win32.RegistryKey rKey;
                rKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(ParProg.KluczBazy);
                // The ref arguments are assigned only when the database subkey exists; when false
                // is returned they keep whatever the caller passed in.
                if ((rKey != null))
                {
                    Microsoft.Win32.RegistryKey sKey;
                    sKey = rKey.OpenSubKey(par_nazwa);
                    if ((sKey != null))
                    {
                        // Missing values come back as empty strings rather than null, so callers
                        // can use them without null checks.
                        par_rodzaj = (string)sKey.GetValue("Rodzaj", "");
                        par_lokalizacja = (string)sKey.GetValue("Lokalizacja", "");
                        par_baza = (string)sKey.GetValue("Nazwa", "");
                        par_login = (string)sKey.GetValue("Login", "");
                        par_haslo = (string)sKey.GetValue("Haslo", "");
                        // Decoding uses the login just read from the same subkey, which mirrors
                        // how BaseKeySaveLogin encoded the value.
                        par_haslo = FunHas.HasloDekoduj(par_haslo, par_login);
                        sKey.Close();
                        rKey.Close();
                        return true;
                    }
                    else
                        return false;
                }
                else
                    return false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Błąd odczytu rejestrów", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
        }

        /// <summary>
        /// Odczyt danych z rejestrów bazy w katalogu Zrodlo
        /// </summary>
        public static bool BaseKeyReadZrodlo(string par_nazwa, ref string par_folder, ref string par_domena, ref string par_login, ref string par_haslo)
        {
            try
            {
                Microsoft.Win32.RegistryKey rKey;
                rKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(ParProg.KluczBazy);
                if ((rKey != null))
                {
                    Microsoft.Win32.RegistryKey sKey;
                    sKey = rKey.OpenSubKey(par_nazwa);
                    if ((sKey != null))
                    {
                        // These value names differ from those in the Login set, and this class has
                        // no dedicated writer for them.
                        par_folder = (string)sKey.GetValue("Folder dokumentow", "");
                        par_domena = (string)sKey.GetValue("Folder domena", "");
                        par_login = (string)sKey.GetValue("Folder user", "");
                        par_haslo = (string)sKey.GetValue("Folder haslo", "");
                        // Folder haslo is decoded with the Folder user value, so whatever stores
                        // it must encode it with HasloKoduj and that login. BaseKeySave writes
                        // text unchanged.
                        par_haslo = FunHas.HasloDekoduj(par_haslo, par_login);
                        sKey.Close();
                        rKey.Close();
                        return true;
                    }
                    else
                        return false;
                }
                else
                    return false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Błąd odczytu rejestrów", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
        }

        /// <summary>
        /// Change the name of a subkey.
        /// </summary>
        /// <param name="par_old_nazwa">Nazwa stara</param>
        /// <param name="par_new_nazwa">Nazwa nowa</param>
        /// <returns>true/false</returns>
        public static bool BaseKeyRename(string par_old_nazwa, string par_new_nazwa)
        {
            try
            {
                Microsoft.Win32.RegistryKey rKey;
                // A writable handle is required because the rename creates the new subkey and
                // deletes the old tree under this key.
                rKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(ParProg.KluczBazy, true);
                if ((rKey != null))
                {
                    // The result of RenameSubKey is not examined, so true here means only that the
                    // databases root could be opened. When the old name does not exist, CopyKey
                    // still creates an empty subkey under the new name and nothing is deleted.
                    RenameSubKey(rKey, par_old_nazwa, par_new_nazwa);
                    return true;
                }
                else
                    return false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Błąd rejestru", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
        }

        /// <summary>
        /// Enumeracja kluczy
        /// </summary>
        /// <param name="tab_baz">Tablica baz oracle</param>
        /// <returns>true/false</returns>
        public static bool BaseKeyEnum(ref string[] tab_baz)
        {
            try
            {
                Microsoft.Win32.RegistryKey rKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(ParProg.KluczBazy);
                if ((rKey != null))
                {
                    // GetSubKeyNames yields one name per database subkey, which makes the array
                    // the list of configured databases. It is empty when none exist, and tab_baz
                    // stays untouched when false is returned.
                    tab_baz = rKey.GetSubKeyNames();
                    return true;
                }
                else
                    return false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Błąd rejestru", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
        }

        /// <summary>
        /// Kasowanie bazy
        /// </summary>
        /// <param name="par_nazwa">Nazwa bazy danych</param>
        /// <returns>true/false</returns>
        public static bool BaseKeyDelete(string par_nazwa)
        {
            try
            {
                Microsoft.Win32.RegistryKey rKey;
                rKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(ParProg.KluczBazy, true);
                if ((rKey != null))
                {
                    // DeleteSubKey throws ArgumentException for a missing subkey, so the existence
                    // check lets a missing name still return true. A database subkey that has its
                    // own child keys makes DeleteSubKey throw InvalidOperationException, which
                    // leads to the message box and false.
                    if ((rKey.OpenSubKey(par_nazwa) != null))
                        rKey.DeleteSubKey(par_nazwa);
                    rKey.Close();
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Błąd rejestru", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
        }

        /// <summary>
        /// The registry API has no rename operation, so the subtree is copied under the new name
        /// and the old subtree is then removed.
        /// </summary>
        static private bool RenameSubKey(RegistryKey parentKey, string subKeyName, string newSubKeyName)
        {

            // The old tree is deleted only when the copy found a source. DeleteSubKeyTree removes
            // child keys as well, unlike the DeleteSubKey used in BaseKeyDelete.
            if (CopyKey(parentKey, subKeyName, newSubKeyName))
            {
                parentKey.DeleteSubKeyTree(subKeyName);
            }

            return true;
        }


        static private bool CopyKey(RegistryKey parentKey, string keyNameToCopy, string newKeyName)
        {
            //Cannot rename, create new subkey and copy values
            RegistryKey destinationKey = parentKey.CreateSubKey(newKeyName);
            // The destination has already been created at this point, so it exists even when the
            // source turns out to be missing and false is returned.
            RegistryKey sourceKey = parentKey.OpenSubKey(keyNameToCopy);

            if (sourceKey != null)
            {
                RecurseCopyKey(sourceKey, destinationKey);
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Copies depth-first: first the values of the key, then each child key recursively, to any
        /// depth. For example, a source holding value X and child S with value Y produces a
        /// destination holding X and a child S with Y.
        /// </summary>
        static private void RecurseCopyKey(RegistryKey sourceKey, RegistryKey destinationKey)
        {
            //copy all values
            foreach (string valueName in sourceKey.GetValueNames())
            {
                object objValue = sourceKey.GetValue(valueName);
                // The original value kind is read and reused, so DWORD, binary and multi-string
                // values keep their type in the copy instead of becoming strings.
                RegistryValueKind valKind = sourceKey.GetValueKind(valueName);
                destinationKey.SetValue(valueName, objValue, valKind);
            }

            foreach (string subKeyName in sourceKey.GetSubKeyNames())
            {
                // Each child is opened read-only on the source side, while CreateSubKey gives a
                // writable handle on the destination side, as SetValue in the recursive call
                // needs.
                RegistryKey sourceSubKey = sourceKey.OpenSubKey(subKeyName);
                RegistryKey destSubKey = destinationKey.CreateSubKey(subKeyName);

                RecurseCopyKey(sourceSubKey, destSubKey);
            }
        }
    }
}
