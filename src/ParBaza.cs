/*
 * Holds the program's session-wide settings in public static fields and fills them from three
 * sources. OdczytStart takes the connection and login from FunReg. OdczytUser loads the chosen
 * user's db_users row, that user's db_users_dostep entries and the program parameters through
 * FunBaza. OdczytRaport loads report layout values and the logo. Each method overwrites shared
 * static state in place, so values persist until a later call replaces them. Inside OdczytUser the
 * order matters: UserID and UserGrupa from the first row feed every query that follows.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;
using System.IO;
using System.Net.Mail;

namespace DMSForms
{
  /// <summary>
  /// Has only static members, so every caller in the process shares one copy of each setting.
  /// </summary>
  class ParBaza
  {
    //**********************************************************************
    // Zmienne
    //**********************************************************************
    public static string BazaRodzaj = "";
    public static string BazaNazwa = "";
    public static string BazaConStr = "";
    public static string BazaPolaczenie = "";
    public static string BazaLokalizacja = "";
    public static string BazaLogin = "";
    public static string BazaHaslo = "";
    /// <summary>
    /// User* fields describe the account read by OdczytUser; the int IDs stay 0 until a matching
    /// db_users row has been read.
    /// </summary>
    public static string UserLogin = "";
    public static string UserNazwa = "";
    public static string UserNazwaGrupa = "";
    public static string UserSymbol = "";
    public static string UserStanowisko = "";
    public static string UserKomorka = "";
    public static string UserTelefon = "";
    public static string UserEMail = "";
    public static string UserNrPokoju = "";
    public static int UserGrupa = 0;
    public static int UserIDNad = 0;
    public static int UserIDKon = 0;
    public static int UserID = 0;
    public static int UserIDNad2 = 0;
    public static int UserIDNad3 = 0;
    public static bool UserAdmin = false;
    public static bool UserZmianaPrze = false;
    /// <summary>
    /// These strings have no initializer, so they are null until OdczytUser assigns them from the
    /// dostep or uprawnienia column of db_users_dostep.
    /// </summary>
    public static string UserKomSymbol;
    public static string UserWproRejestry;
    public static string UserWlasDokRejestry;
    public static string UserOdUser;
    public static string UserDoUser;
    public static string UserDoUserBezAkceptacji;
    public static string UserDosRejestry;
    public static string UserDosUser;
    public static string UserDosUrlop;
    public static string UserDosUrlopDef;
    public static string UserDosNadrzedny;
    public static string UserDosWstepnaRejestracja;
    public static int UserDoAnuluj = 0;
    public static int UserDoArchiwum = 0;
    /// <summary>
    /// Report settings start at these values and are replaced by OdczytRaport. Colours and line
    /// types are kept as text such as "Blue" or "1" and are not parsed here.
    /// </summary>
    public static string RaportNaglowek1 = "";
    public static string RaportNaglowek2 = "";
    public static string RaportNaglowek3 = "";
    public static string RaportNaglowek4 = "";
    public static string RaportNaglowekWydruk = "";
    public static float RaportLogoFormat = 1F;
    public static bool RaportStopkaProgram = true;
    public static bool RaportStopkaBaza = true;
    public static bool RaportStopkaUser = true;
    public static bool RaportStopkaData = true;
    public static string RaportFont = "Microsoft Sans Serif";
    public static int RaportEleTytulSize = 16;
    public static string RaportEleTytulForeColor = "";
    public static string RaportEleTytulBackColor = "";
    public static int RaportElePodtytulSize = 14;
    public static string RaportElePodtytulForeColor = "";
    public static string RaportElePodtytulBackColor = "";
    public static int RaportEleSekcjaSize = 12;
    public static string RaportEleSekcjaForeColor = "";
    public static string RaportEleSekcjaBackColor = "";
    public static int RaportEleTekstSize = 9;
    public static string RaportEleTekstForeColor = "";
    public static string RaportEleTekstBackColor = "";
    public static int RaportEleTabNaglowekSize = 9;
    public static string RaportEleTabNaglowekForeColor = "";
    public static string RaportEleTabNaglowekBackColor = "";
    public static int RaportEleTabWierszSize = 9;
    public static string RaportEleTabWierszForeColor = "";
    public static string RaportEleTabWierszBackColor = "";
    public static int RaportEleNaglowekSize = 10;
    public static string RaportEleNaglowekForeColor = "";
    public static string RaportEleNaglowekBackColor = "";
    public static int RaportEleStopkaSize = 8;
    public static string RaportEleStopkaForeColor = "";
    public static string RaportEleStopkaBackColor = "";
    public static int RaportLinLinieSize = 1;
    public static string RaportLinLinieColor = "";
    public static string RaportLinLinieType = "";
    public static int RaportLinNaglowekSize = 1;
    public static string RaportLinNaglowekColor = "";
    public static string RaportLinNaglowekType = "";
    public static int RaportLinStopkaSize = 1;
    public static string RaportLinStopkaColor = "";
    public static string RaportLinStopkaType = "";
    public static Image RaportLogo;
    /// <summary>
    /// Program-wide switches assigned in OdczytUser; each becomes true only when its stored
    /// parameter text is exactly "1".
    /// </summary>
    public static bool PodstawDysponenta = false;
    public static bool PoleWImieniu = false;
    public static bool UwagiWszystkich = false;
    public static bool UkryjZastosuj = false;
    public static bool AutoZastepstwa = false;
    public static bool RejDataSerwer = true;
    public static string RejestrDataOd = "";
    public static string RejestrDataDo = "";
    public static string DokumentDataOd = "";
    public static string DokumentDataDo = "";
    /// <summary>
    /// SMTP settings assigned at the end of OdczytUser; SMTPPort is kept as text and is not
    /// converted in this class.
    /// </summary>
    public static string SMTPSerwer;
    public static string SMTPMail;
    public static string SMTPKonto;
    public static string SMTPHaslo;
    public static string SMTPPort;
    public static bool SMTPCredentials = false;
    public static bool SMTPSSL = false;

    //**********************************************************************
    // Odczyt parametrów wejściowych
    //**********************************************************************
    public static void OdczytStart()
    {
      // Stores the connection value and a starting login. OdczytUser later replaces UserLogin with
      // the login column, but only when its query finds a row.
      BazaPolaczenie = FunReg.ProgKeyRead("Baza danych", "");
      UserLogin = FunReg.ProgKeyRead("Uzytkownik programu", "");
    }

    //**********************************************************************
    // Odczyt użytkownika
    //**********************************************************************
    public static void OdczytUser(string par_login)
    {
      //odczyt danych użytkownika
      string SQLstr = "SELECT * FROM db_users WHERE login = '" + (par_login ?? "").Replace("'", "''") + "'";
      // On the line above, single quotes in the login are doubled, so a'b becomes a''b inside the
      // SQL literal. A null login becomes an empty string.
      OleDbDataReader CmdTabela;
      CmdTabela = FunBaza.ExecuteReader(SQLstr);
      // Only the first row is used. When no row matches, every User* field keeps its previous
      // value, including UserID, and the later queries then use that value.
      if (CmdTabela.Read())
      {
        // These direct casts need user_id to be an integer and admin a boolean; a DBNull in either
        // makes the cast throw InvalidCastException.
        UserID = (int)CmdTabela["user_id"];
        UserAdmin = (bool)CmdTabela["admin"];
        UserLogin = CmdTabela["login"].ToString();
        UserNazwa = CmdTabela["nazwa"].ToString();
        UserSymbol = CmdTabela["symbol"].ToString();
        UserStanowisko = CmdTabela["stanowisko"].ToString();
        UserEMail = CmdTabela["email"].ToString();
        // UserKomorka is filled from telefon_kom and UserTelefon from telefon_wew.
        UserKomorka = CmdTabela["telefon_kom"].ToString();
        UserTelefon = CmdTabela["telefon_wew"].ToString();
        UserNrPokoju = CmdTabela["pokoj_nr"].ToString();
        UserGrupa = FunBaza.ToIntNull(CmdTabela["grupa_id"], 0);
        UserIDNad = FunBaza.ToIntNull(CmdTabela["user_id_nad"], 0);
        UserIDKon = FunBaza.ToIntNull(CmdTabela["user_id_kon"], 0);

        // Probes for optional columns: GetOrdinal throws IndexOutOfRangeException when zmianaprze
        // is absent. The empty catch then leaves UserIDNad2, UserIDNad3 and UserZmianaPrze
        // unchanged, so a table without these columns still loads. Any other exception in the
        // block is swallowed the same way.
        try
        {
          CmdTabela.GetOrdinal("zmianaprze");
          UserIDNad2 = FunBaza.ToIntNull(CmdTabela["user_id_nad2"], 0);
          UserIDNad3 = FunBaza.ToIntNull(CmdTabela["user_id_nad3"], 0);
          // A NULL zmianaprze is skipped, so UserZmianaPrze keeps its previous value instead of
          // failing on the cast.
          if (!CmdTabela.IsDBNull(CmdTabela.GetOrdinal("zmianaprze")))
          {
            UserZmianaPrze = (bool)CmdTabela["zmianaprze"];
          }
        }
        catch
        {
        }
      }
      // The reader is released before the next queries run, on both the found and the not-found
      // path.
      CmdTabela.Close();
      CmdTabela.Dispose();
      //nazwa grupy użytkownika
      SQLstr = "SELECT COALESCE(g.nazwa,'') + ' / ' +  u.nazwa FROM db_users AS u LEFT JOIN db_users_grupy AS g ON u.grupa_id = g.grupa_id WHERE u.user_id = " + UserID.ToString();
      // Builds "group / user": group Kadry and user K1 give "Kadry / K1". Through the LEFT JOIN
      // and COALESCE, a user without a group gives " / K1".
      UserNazwaGrupa = FunBaza.ExecuteSelectStr(SQLstr, "");
      //odczytanie dostępu do rejestrów
      UserDosRejestry = FunBaza.ExecuteSelectStr("SELECT dostep FROM db_users_dostep WHERE user_id = " + UserID.ToString() + " And tablica = 'for_rejestry'", "");
      // Each access value comes from its own query keyed by UserID and the tablica name. The
      // for_rejestry_wpr, db_users_do and db_users rows each feed two fields: one from dostep and
      // one from uprawnienia.
      UserWproRejestry = FunBaza.ExecuteSelectStr("SELECT dostep FROM db_users_dostep WHERE user_id = " + UserID.ToString() + " And tablica = 'for_rejestry_wpr'", "");
      UserWlasDokRejestry = FunBaza.ExecuteSelectStr("SELECT uprawnienia FROM db_users_dostep WHERE user_id = " + UserID.ToString() + " And tablica = 'for_rejestry_wpr'", "");
      //odczytanie dostępu do wysyłki
      UserOdUser = FunBaza.ExecuteSelectStr("SELECT dostep FROM db_users_dostep WHERE user_id = " + UserID.ToString() + " And tablica = 'db_users_od'", "");
      UserDoUser = FunBaza.ExecuteSelectStr("SELECT dostep FROM db_users_dostep WHERE user_id = " + UserID.ToString() + " And tablica = 'db_users_do'", "");
      UserDoUserBezAkceptacji = FunBaza.ExecuteSelectStr("SELECT uprawnienia FROM db_users_dostep WHERE user_id = " + UserID.ToString() + " And tablica = 'db_users_do'", "");
      //odczytanie dostępu do słowników
      UserDosUser = FunBaza.ExecuteSelectStr("SELECT dostep FROM db_users_dostep WHERE user_id = " + UserID.ToString() + " And tablica = 'db_users'", "");
      UserDosUrlop = FunBaza.ExecuteSelectStr("SELECT dostep FROM db_users_dostep WHERE user_id = " + UserID.ToString() + " And tablica = 'db_users_urlop'", "");
      UserDosUrlopDef = FunBaza.ExecuteSelectStr("SELECT dostep FROM db_users_dostep WHERE user_id = " + UserID.ToString() + " And tablica = 'db_users_urlopdef'", "");
      // Reads uprawnienia from the same 'db_users' row whose dostep went into UserDosUser. The
      // 'slo_dokumenty' row below feeds UserDosWstepnaRejestracja.
      UserDosNadrzedny = FunBaza.ExecuteSelectStr("SELECT uprawnienia FROM db_users_dostep WHERE user_id = " + UserID.ToString() + " And tablica = 'db_users'", "");
      UserDosWstepnaRejestracja = FunBaza.ExecuteSelectStr("SELECT dostep FROM db_users_dostep WHERE user_id = " + UserID.ToString() + " And tablica = 'slo_dokumenty'", "");
      //oznaczenie w symbolu z grupy komórki ksiegowej
      UserKomSymbol = FunBaza.ExecuteSelectStr("SELECT symbol FROM db_users_grupy WHERE grupa_id = " + UserGrupa.ToString(), "?KOM");
      //odczytanie parametrów programu
      string strTemp;
      // UserKomSymbol, just above, is looked up by UserGrupa, so it depends on the user row read
      // first; "?KOM" is its second argument. In the flag reads, each branch maps exactly "1" to
      // true and anything else, such as "true", " 1" or "", to false.
      strTemp = FunBaza.ParametrRejOdczyt("PodstawDysponenta", "Forms", "Podstaw symbol dysponenta w numerze rejestru", "0");
      if (strTemp == "1")
        PodstawDysponenta = true;
      else
        PodstawDysponenta = false;
      strTemp = FunBaza.ParametrRejOdczyt("PoleWImieniu", "Forms", "Przedefiniuj pole dokumentu Otrzymany od na Wystawiony w imieniu", "0");
      if (strTemp == "1")
        PoleWImieniu = true;
      else
        PoleWImieniu = false;
      strTemp = FunBaza.ParametrRejOdczyt("UwagiWszystkich", "Forms", "W treści dokumentu pokaż uwagi wszystkich użytkowników", "0");
      if (strTemp == "1")
        UwagiWszystkich = true;
      else
        UwagiWszystkich = false;
      strTemp = FunBaza.ParametrRejOdczyt("UkryjZastosuj", "Forms", "W dokumencie ukryj przycisk Zastosuj", "0");
      if (strTemp == "1")
        UkryjZastosuj = true;
      else
        UkryjZastosuj = false;
      strTemp = FunBaza.ParametrRejOdczyt("AutoZastepstwa", "Forms", "Automatycznie akceptuj zastępstwa urlopowe", "0");
      if (strTemp == "1")
        AutoZastepstwa = true;
      else
        AutoZastepstwa = false;
      // The initializer true of RejDataSerwer is always overwritten here: any text other than "1"
      // sets it to false.
      strTemp = FunBaza.ParametrRejOdczyt("RejDataSerwer", "Rejestr", "Data rejestracji odczytywana z serwera", "0");
      if (strTemp == "1")
        RejDataSerwer = true;
      else
        RejDataSerwer = false;
      strTemp = FunBaza.ParametrRejOdczyt("UserDoAnuluj", "Forms", "Użytkownik do którego przekazywane są anulowane dokumenty", "0");
      // int.TryParse sets the target to 0 when the text is not a whole number; "15" gives 15,
      // while "" or "x" give 0. Its bool result is ignored.
      int.TryParse(strTemp, out UserDoAnuluj);
      strTemp = FunBaza.ParametrRejOdczyt("UserDoArchiwum", "Forms", "Użytkownik archiwum", "0");
      int.TryParse(strTemp, out UserDoArchiwum);
      // The date limits are kept as raw text, with "" as the last argument; nothing here parses or
      // compares them.
      RejestrDataOd = FunBaza.ParametrRejOdczyt("RejestrDataOd", "Rejestr", "Minimalna data rejestru", "");
      RejestrDataDo = FunBaza.ParametrRejOdczyt("RejestrDataDo", "Rejestr", "Maksymalna data rejestru", "");
      DokumentDataOd = FunBaza.ParametrRejOdczyt("DokumentDataOd", "Rejestr", "Minimalna data dokumentu", "");
      DokumentDataDo = FunBaza.ParametrRejOdczyt("DokumentDataDo", "Rejestr", "Maksymalna data dokumentu", "");
      SMTPSerwer = FunBaza.ParametrRejOdczyt("SMTPSerwer", "SMTP", "Serwer poczty wychodzącej", "");
      SMTPMail = FunBaza.ParametrRejOdczyt("SMTPMail", "SMTP", "Adres poczty wychodzącej", "");
      SMTPKonto = FunBaza.ParametrRejOdczyt("SMTPKonto", "SMTP", "Nazwa konta poczty wychodzącej", "");
      SMTPHaslo = FunBaza.ParametrRejOdczyt("SMTPHaslo", "SMTP", "Hasło poczty wychodzącej", "");
      // SMTPHaslo is overwritten with the result of FunHas.HasloDekoduj, so after this line it no
      // longer holds the stored parameter text.
      SMTPHaslo = FunHas.HasloDekoduj(SMTPHaslo, "KEY_PLACEHOLDER");
      SMTPPort = FunBaza.ParametrRejOdczyt("SMTPPort", "SMTP", "Port poczty wychodzącej", "");
      // The two SMTP switches follow the same rule as the flags above: only "1" gives true.
      strTemp = FunBaza.ParametrRejOdczyt("SMTPCredentials", "SMTP", "Uwierzytelnienie logowania SMTP", "0");
      if (strTemp == "1")
        SMTPCredentials = true;
      else
        SMTPCredentials = false;
      strTemp = FunBaza.ParametrRejOdczyt("SMTPSSL", "SMTP", "Połączenie SSL", "0");
      if (strTemp == "1")
        SMTPSSL = true;
      else
        SMTPSSL = false;
    }

    //**********************************************************************
    // Odczyt wyglądu raportu
    //**********************************************************************
    public static void OdczytRaport()
    {
      // Reads none of the fields OdczytUser sets, only the same parameter store. Each size goes
      // through Convert.ToInt32, so non-numeric text throws FormatException and ends the method,
      // leaving the later settings at their earlier values.
      string strTemp;
      //odczytywanie ustawień raportu z rejestru
      RaportNaglowek1 = FunBaza.ParametrRejOdczyt("RaportNaglowek1", "Raport", "Nagłówek raportu 1", "Definicja w trybie administratora, menu Narzędzia, polecenie Parametry bazy");
      RaportNaglowek2 = FunBaza.ParametrRejOdczyt("RaportNaglowek2", "Raport", "Nagłówek raportu 2", "(brak)");
      RaportNaglowek3 = FunBaza.ParametrRejOdczyt("RaportNaglowek3", "Raport", "Nagłówek raportu 3", "(brak)");
      RaportNaglowek4 = FunBaza.ParametrRejOdczyt("RaportNaglowek4", "Raport", "Nagłówek raportu 4", "(brak)");
      RaportNaglowekWydruk = FunBaza.ParametrRejOdczyt("RaportNaglowekWydruk", "Raport", "Wydruk nagłówka na stronach", "Definicja menu Narzędzia, polecenie Parametry bazy");
      RaportFont = FunBaza.ParametrRejOdczyt("RaportFont", "Raport", "Czcionka raportów", "Microsoft Sans Serif");
      // GDI+ substitutes another family when a Font is created with a name that is not installed,
      // so comparing Name detects the substitution. An installed font is kept; an unknown name
      // falls back to FontFamily.GenericSansSerif.Name. The probe font is disposed at once to
      // release its handle.
      Font CheckedFont = new Font(RaportFont, 10);
      if (CheckedFont.Name != RaportFont)
        RaportFont = FontFamily.GenericSansSerif.Name;
      CheckedFont.Dispose();
      // Convert.ToInt32 parses the stored text: "16" gives 16, while "16.5" or "" throw
      // FormatException.
      RaportEleTytulSize = Convert.ToInt32(FunBaza.ParametrRejOdczyt("RaportEleTytulSize", "Raport", "Rozmiar czcionki tytułu raportu", "16"));
      RaportEleTytulForeColor = FunBaza.ParametrRejOdczyt("RaportEleTytulForeColor", "Raport", "Kolor czcionki tytułu raportu", "Blue");
      RaportEleTytulBackColor = FunBaza.ParametrRejOdczyt("RaportEleTytulBackColor", "Raport", "Kolor tła tytułu raportu", "Transparent");
      RaportElePodtytulSize = Convert.ToInt32(FunBaza.ParametrRejOdczyt("RaportElePodtytulSize", "Raport", "Rozmiar czcionki podtytułu raportu", "14"));
      RaportElePodtytulForeColor = FunBaza.ParametrRejOdczyt("RaportElePodtytulForeColor", "Raport", "Kolor czcionki podtytułu raportu", "Gray");
      RaportElePodtytulBackColor = FunBaza.ParametrRejOdczyt("RaportElePodtytulBackColor", "Raport", "Kolor tła podtytułu raportu", "Transparent");
      RaportEleSekcjaSize = Convert.ToInt32(FunBaza.ParametrRejOdczyt("RaportEleSekcjaSize", "Raport", "Rozmiar czcionki sekcji raportu", "12"));
      RaportEleSekcjaForeColor = FunBaza.ParametrRejOdczyt("RaportEleSekcjaForeColor", "Raport", "Kolor czcionki sekcji raportu", "Black");
      RaportEleSekcjaBackColor = FunBaza.ParametrRejOdczyt("RaportEleSekcjaBackColor", "Raport", "Kolor tła sekcji raportu", "WhiteSmoke");
      RaportEleTekstSize = Convert.ToInt32(FunBaza.ParametrRejOdczyt("RaportEleTekstSize", "Raport", "Rozmiar czcionki tekstu raportu", "9"));
      RaportEleTekstForeColor = FunBaza.ParametrRejOdczyt("RaportEleTekstForeColor", "Raport", "Kolor czcionki tekstu raportu", "Black");
      RaportEleTekstBackColor = FunBaza.ParametrRejOdczyt("RaportEleTekstBackColor", "Raport", "Kolor tła tekstu raportu", "Transparent");
      RaportEleTabNaglowekSize = Convert.ToInt32(FunBaza.ParametrRejOdczyt("RaportEleTabNaglowekSize", "Raport", "Rozmiar czcionki magłówka tabeli raportu", "9"));
      RaportEleTabNaglowekForeColor = FunBaza.ParametrRejOdczyt("RaportEleTabNaglowekForeColor", "Raport", "Kolor czcionki magłówka tabeli raportu", "Black");
      RaportEleTabNaglowekBackColor = FunBaza.ParametrRejOdczyt("RaportEleTabNaglowekBackColor", "Raport", "Kolor tła magłówka tabeli raportu", "Transparent");
      RaportEleTabWierszSize = Convert.ToInt32(FunBaza.ParametrRejOdczyt("RaportEleTabWierszSize", "Raport", "Rozmiar czcionki wiersza tabeli raportu", "9"));
      RaportEleTabWierszForeColor = FunBaza.ParametrRejOdczyt("RaportEleTabWierszForeColor", "Raport", "Kolor czcionki wiersza tabeli raportu", "Black");
      RaportEleTabWierszBackColor = FunBaza.ParametrRejOdczyt("RaportEleTabWierszBackColor", "Raport", "Kolor tła wiersza tabeli raportu", "Transparent");
      RaportEleNaglowekSize = Convert.ToInt32(FunBaza.ParametrRejOdczyt("RaportEleNaglowekSize", "Raport", "Rozmiar czcionki nagłówka raportu", "10"));
      RaportEleNaglowekForeColor = FunBaza.ParametrRejOdczyt("RaportEleNaglowekForeColor", "Raport", "Kolor czcionki nagłówka raportu", "Black");
      RaportEleNaglowekBackColor = FunBaza.ParametrRejOdczyt("RaportEleNaglowekBackColor", "Raport", "Kolor tła nagłówka raportu", "Transparent");
      RaportEleStopkaSize = Convert.ToInt32(FunBaza.ParametrRejOdczyt("RaportEleStopkaSize", "Raport", "Rozmiar czcionki stopki raportu", "8"));
      RaportEleStopkaForeColor = FunBaza.ParametrRejOdczyt("RaportEleStopkaForeColor", "Raport", "Kolor czcionki stopki raportu", "Black");
      RaportEleStopkaBackColor = FunBaza.ParametrRejOdczyt("RaportEleStopkaBackColor", "Raport", "Kolor tła stopki raportu", "Transparent");
      RaportLinLinieSize = Convert.ToInt32(FunBaza.ParametrRejOdczyt("RaportLinLinieSize", "Raport", "Grubość linii tabel, raporu", "1"));
      RaportLinLinieColor = FunBaza.ParametrRejOdczyt("RaportLinLinieColor", "Raport", "Kolor linii tabel, raporu", "Gray");
      // Line types stay as text, "1" by default, and are not parsed here, unlike the thickness
      // values next to them.
      RaportLinLinieType = FunBaza.ParametrRejOdczyt("RaportLinLinieType", "Raport", "Typ linii tabel, raporu", "1");
      RaportLinNaglowekSize = Convert.ToInt32(FunBaza.ParametrRejOdczyt("RaportLinNaglowekSize", "Raport", "Grubość linii nagłówka, raporu", "1"));
      RaportLinNaglowekColor = FunBaza.ParametrRejOdczyt("RaportLinNaglowekColor", "Raport", "Kolor linii nagłówka raporu", "Gray");
      RaportLinNaglowekType = FunBaza.ParametrRejOdczyt("RaportLinNaglowekType", "Raport", "Typ linii nagłówka raporu", "1");
      RaportLinStopkaSize = Convert.ToInt32(FunBaza.ParametrRejOdczyt("RaportLinStopkaSize", "Raport", "Grubość linii stopki, raporu", "1"));
      RaportLinStopkaColor = FunBaza.ParametrRejOdczyt("RaportLinStopkaColor", "Raport", "Kolor linii stopki raporu", "Gray");
      RaportLinStopkaType = FunBaza.ParametrRejOdczyt("RaportLinStopkaType", "Raport", "Typ linii stopki raporu", "1");
      strTemp = FunBaza.ParametrRejOdczyt("RaportLogoFormat", "Raport", "Format logo raportu 1:1, 1,5:1 lub 2:1 (szer:wys)", "1");
      // Convert.ToSingle uses the current culture. With a comma decimal separator, "1,5" gives
      // 1.5F, the 1,5:1 format named in the description; under a dot-separator culture the same
      // text parses to a different number or fails.
      RaportLogoFormat = Convert.ToSingle(strTemp);
      // The footer switches take "1" as their last argument and end true only when the stored text
      // is exactly "1".
      strTemp = FunBaza.ParametrRejOdczyt("RaportStopkaProgram", "Raport", "Nazwa programu w stopce", "1");
      if (strTemp == "1")
        RaportStopkaProgram = true;
      else
        RaportStopkaProgram = false;
      strTemp = FunBaza.ParametrRejOdczyt("RaportStopkaBaza", "Raport", "Nazwa bazy w stopce", "1");
      if (strTemp == "1")
        RaportStopkaBaza = true;
      else
        RaportStopkaBaza = false;
      strTemp = FunBaza.ParametrRejOdczyt("RaportStopkaUser", "Raport", "Nazwa użytkownika w stopce", "1");
      if (strTemp == "1")
        RaportStopkaUser = true;
      else
        RaportStopkaUser = false;
      strTemp = FunBaza.ParametrRejOdczyt("RaportStopkaData", "Raport", "Data wydruku w stopce", "1");
      if (strTemp == "1")
        RaportStopkaData = true;
      else
        RaportStopkaData = false;
      // When no stream comes back, RaportLogo keeps its earlier value, which is null at start. The
      // stream is left open, as Image.FromStream requires for as long as the image is in use.
      Stream objStream = FunBaza.ParametrImageOdczyt("RaportLogo");
      if (objStream != null)
        RaportLogo = Image.FromStream(objStream);
    }
  }//End of class ParBaza
}//End of namespace DMSForms
