/*
 * Prepares and prints the program-defined reports. SzablonyUstaw and ParametryUstaw fill the
 * template combo box and the parameter grid for a register or report name. KomendaWarunek and
 * DekodWarOrder turn that grid into extra SQL conditions and a sort clause. RaportDrukuj draws the
 * header and footer for a page and passes the body to one Raport* routine chosen by
 * parrap.rapnazwa; each routine threads a flag and a running counter through a chain of FunRapSys
 * calls and returns the negated flag, except in RaportGrafika's no-data case. PodstawPola is a
 * separate path that fills '@' placeholders in an HTML template from the database.
 */
using System;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Drawing;
using System.Drawing.Text;
using System.Drawing.Printing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using PdfSharp;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using System.Collections.Generic;


namespace DMSForms
{
    /// <summary>
    /// Has no fields of its own. The state it reads or changes lives elsewhere: ParBaza values, the
    /// ParProg.Liczrek counter, registry values under "Raport\", the Tag of the template combo box
    /// and of the parameter grid, and fields of the ParametryRaportu object. Several routines
    /// overwrite parrap.karkomenda or parrap.kartreepath, so the caller's object changes. Parameter
    /// names and list options written by ParametryUstaw are read back by name in the printing,
    /// condition and sort code, so both sides must use the same strings.
    /// </summary>
    public static class FunRapPrg
    {
        //---------------------------------
        // Raporty - programowe
        //---------------------------------

        //---------------------------------
        //  Szablony
        //---------------------------------
        
        public static void SzablonyUstaw(ComboBox cmb, string par_kartoteka, string par_rapnazwa, string par_rodzaj)
        {
            // Tag stays empty while the list is rebuilt and is set to "ok" only at the very end,
            // after the saved template has been selected. Anything that checks Tag therefore sees
            // "ok" only once the items and the selection are both in place.
            cmb.Tag = "";
            cmb.Items.Clear();

            // A register name and its "rap" counterpart share one template set, and par_rodzaj
            // then picks the single-record, graphic or list templates. Each item pairs a key (the
            // first argument) with the text shown. The keys are the same strings the Raport*
            // routines test in par_szablon, and they are what the registry value "Szablon" is
            // compared with below.
            if ( par_kartoteka == "karFORMS" | par_kartoteka == "rapFORMS" )
            {
                if ( par_rodzaj == "dokument" )
                {
                    cmb.Items.Add(new CmbItmStr("Dokument1", "Dokument: Szablon ogólny" ));
                }
                else if ( par_rodzaj == "grafika" )
                {
                    cmb.Items.Add(new CmbItmStr("Grafika1", "Grafika: Szablon ogólny" ));
                }
                else
                {
                    // Five list layouts. Kartoteka1 to Kartoteka5 match the five column sets in
                    // RaportKartoteka, so a new entry here needs a matching branch there.
                    cmb.Items.Add(new CmbItmStr("Kartoteka1", "1. Kartoteka: Dane rejestracji, dane dokumentu, treść dokumentu - 2 linie (5 pól)"));
                    cmb.Items.Add(new CmbItmStr("Kartoteka2", "2. Kartoteka: Dane rejestracji, dane dokumentu, treść dokumentu - 5 linii (5 pól)"));
                    cmb.Items.Add(new CmbItmStr("Kartoteka3", "3. Kartoteka: Dane rejestracji, dane dokumentu, treść dokumentu - 1 linia (3 pola)"));
                    cmb.Items.Add(new CmbItmStr("Kartoteka4", "4. Kartoteka: Dane dokumentu, treść dokumentu - 1 linia (5 pól)"));
                    cmb.Items.Add(new CmbItmStr("Kartoteka5", "5. Kartoteka: Dane rejestracji, dane dokumentu, treść dokumentu, wpr, od, ma, do"));
                }
            }
            else if ( par_kartoteka == "karSWKON" | par_kartoteka == "rapSWKON"  )
            {
                if ( par_rodzaj == "dokument" )
                {
                    cmb.Items.Add(new CmbItmStr("Dokument1", "Informacja: Szablon ogólny" ));
                }
                else if ( par_rodzaj == "grafika" )
                {
                    cmb.Items.Add(new CmbItmStr("Grafika1", "Grafika: Szablon ogólny" ));
                }
                else
                {
                    // These keys reuse the names Kartoteka1 and Kartoteka2, but RaportKontrahenci
                    // reads them with its own column sets. The same key therefore means a
                    // different layout in each register.
                    cmb.Items.Add(new CmbItmStr("Kartoteka1", "1. Słownik: Nr, Grupa, Nazwa adres kontrahenta" ));
                    cmb.Items.Add(new CmbItmStr("Kartoteka2", "2. Słownik: Nr, Grupa, Nazwa adres kontrahenta, uwagi"));
                }
            }
            else if ( par_kartoteka == "karSWPRZ" | par_kartoteka == "rapSWPRZ"  )
            {
                if ( par_rodzaj == "dokument" )
                {
                    cmb.Items.Add(new CmbItmStr("Dokument1", "Informacja: Szablon ogólny" ));
                }
                else if ( par_rodzaj == "grafika" )
                {
                    cmb.Items.Add(new CmbItmStr("Grafika1", "Grafika: Szablon ogólny" ));
                }
                else
                {
                    // Kartoteka1 and Kartoteka2 again, this time read by RaportPrzedstawiciele
                    // with its own columns.
                    cmb.Items.Add(new CmbItmStr("Kartoteka1", "1. Słownik: Nr, grupa, nazwa, siedziba, telefon, e-mial, www"));
                    cmb.Items.Add(new CmbItmStr("Kartoteka2", "2. Słownik: Nr, grupa, nazwa, siedziba, kontrahent, kontakt"));
                }
            }
            else if ( par_kartoteka == "karWIDOK" | par_kartoteka == "rapWIDOK" )
            {
                // For the view register, par_rodzaj is a view name. The same four names are tested
                // as parrap.rapnazwa in RaportDrukuj. A par_rodzaj that matches none of them
                // leaves the list empty.
                if ( par_rodzaj == "Pola dokumentów" )
                {
                    // Pola1 to Pola3 select the column sets in RaportPola.
                    cmb.Items.Add(new CmbItmStr("Pola1", "1. Dane dokumentu, nazwa pola, wartość, wprowadził"));
                    cmb.Items.Add(new CmbItmStr("Pola2", "2. Dane rejestracji, nazwa pola, wartość, wprowadził" ));
                    cmb.Items.Add(new CmbItmStr("Pola3", "3. Dane dokumentu, rejestracji, nazwa pola, wartość, wprowadził" ));
                }
                else if ( par_rodzaj == "Decyzje, akceptacje"  )
                {
                    // Decyzje1 to Decyzje3 select the column sets in RaportDecyzje; only the key
                    // matters there, not the numbering in the shown text.
                    cmb.Items.Add(new CmbItmStr("Decyzje1", "1. Dane dokumentu, decyzję wydał, treść decyzji, decyzja, data" ));
                    cmb.Items.Add(new CmbItmStr("Decyzje2", "2. Dane rejestracji, decyzję wydał, treść decyzji, decyzja, data" ));
                    cmb.Items.Add(new CmbItmStr("Decyzje3", "2. Dane dokumentu, rejestracji, decyzję wydał, treść decyzji, decyzja, data" ));
                }
                else if ( par_rodzaj == "Załączone pliki" )
                {
                    // Pliki1 to Pliki3 select the column sets in RaportPliki.
                    cmb.Items.Add(new CmbItmStr("Pliki1", "1. Dane dokumentu, nazwa pliku, typ, dodał, data" ));
                    cmb.Items.Add(new CmbItmStr("Pliki2", "2. Dane rejestracji, nazwa pliku, typ, dodał, data" ));
                    cmb.Items.Add(new CmbItmStr("Pliki3", "2. Dane dokumentu, rejestracji, nazwa pliku, typ, dodał, data" ));
                }
                else if ( par_rodzaj == "Obieg dokumentów" )
                {
                    // Obieg1 to Obieg3 select the column sets in RaportObieg.
                    cmb.Items.Add(new CmbItmStr("Obieg1", "1. Widok: Dane dokumentu, przyjmujący, uwagi" ));
                    cmb.Items.Add(new CmbItmStr("Obieg2", "2. Widok: Dane dokumentu, przekazujący, uwagi"));
                    cmb.Items.Add(new CmbItmStr("Obieg3", "3. Widok: Dane rejestracji, dane dokumentu, przyjmujący, przekazujący, uwagi"));
                }
            }
            else if ( par_kartoteka == "rapGRUPA" )
            {
                // Each dictionary and statistics report has exactly one template. An unrecognised
                // par_kartoteka adds nothing: the list stays empty, but the registry is still read
                // and Tag still becomes "ok".
                cmb.Items.Add(new CmbItmStr("Grupy1", "Raport: Nr, Nazwa grupy" ));
            }
            else if ( par_kartoteka == "rapGRUUZYT" )
            {
                cmb.Items.Add(new CmbItmStr("Grupy1", "Raport: Nr, Nazwa rodzaju" ));
            }
            else if ( par_kartoteka == "rapREJESTRY" )
            {
                // The routines for these one-template reports (RaportGrupy, RaportRejestry,
                // RaportUsers, RaportDokumenty and the two statistics routines) do not test
                // par_szablon. Here the key only gives the list an item to select.
                cmb.Items.Add(new CmbItmStr("Rejestry1", "Raport: Nr, Grupa, Symbol, Nazwa, Szablon numeru, Sposób modyfikacji" ));
            }
            else if ( par_kartoteka == "rapUSERS" )
            {
                cmb.Items.Add(new CmbItmStr("Uzytkownicy1", "Raport: Nr, Grupa, Login, Admin, Pokój, Telefon" ));
            }
            else if ( par_kartoteka == "rapDOKUMENTY" )
            {
                cmb.Items.Add(new CmbItmStr("Dokumenty1", "Raport: Nr, Grupa, Symbol, Nazwa" ));
            }
            else if ( par_kartoteka == "rapSTATDOKUM" )
            {
                cmb.Items.Add(new CmbItmStr("StatystykaDokumentow1", "Raport: Nazwa dokumentu, liczba dokumentów" ));
            }
            else if ( par_kartoteka == "rapSTATUSERS" )
            {
                cmb.Items.Add(new CmbItmStr("StatystykaUzytkownikow1", "Raport: Nazwa dokumentu, liczba dokumentów" ));
            }

            // Items.Clear() leaves the combo with no selection, so when there is at least one item
            // the first becomes the default. The saved template below may override it.
            if ( cmb.Items.Count > 0 )
            {
                if ( cmb.SelectedIndex < 0 ) cmb.SelectedIndex = 0;
                CmbItmStr cmbitm = (CmbItmStr)cmb.SelectedItem;
            }

            // The saved choice is applied only when the value "Ustaw" under Raport\<par_rapnazwa>
            // is "1"; the default is "0". A saved "Szablon" key that matches no item leaves the
            // first item selected. The loop does not stop at a match, so among equal keys the last
            // one wins.
            string sq = FunReg.ProgSubKeyRead(@"Raport\" + par_rapnazwa, "Ustaw", "0");
            if ( sq == "1" )
            {
                sq = FunReg.ProgSubKeyRead(@"Raport\" + par_rapnazwa, "Szablon", "");
                if ( sq.Length > 0 )
                {
                    foreach ( CmbItmStr itm  in cmb.Items )
                    {
                        if ( itm.Value.ToString() == sq ) cmb.SelectedItem = itm;
                    }
                }
            }

            cmb.Tag = "ok";
        }

        //---------------------------------
        // Drukowanie raportu
        //---------------------------------
        
        public static bool RaportDrukuj(string par_szablon, int par_strona,
                                        DataGridView grid, PrintPageEventArgs e, XGraphics gfx,
                                        ParametryRaportu parrap, OleDbDataReader par_rd, string par_opisfiltr)
        {
            // sekcja naglowka, stopki
            FunRapSys.RaportNaglowek( parrap.raprodzaj, par_strona, e, gfx );
            // The header and footer are drawn before the body on every call. This also happens
            // when no report name below matches.
            FunRapSys.RaportStopka( parrap.raprodzaj, par_strona, e, gfx );

            // Dispatch on parrap.rapnazwa; the first match wins. The list and view routines also
            // get par_opisfiltr for their filter line, and the single-record and dictionary
            // routines do not. Both group report names go to RaportGrupy, which prints the same
            // two columns for either.
            if ( parrap.rapnazwa == "Dokument" ) { return RaportDokument(par_szablon, par_strona, grid, e, gfx, parrap, par_rd);           }
            if ( parrap.rapnazwa == "Grafika" ) { return RaportGrafika(par_szablon, par_strona, grid, e, gfx, parrap, par_rd);             }
            if ( parrap.rapnazwa == "Kartoteka" ) { return RaportKartoteka(par_szablon, par_strona, grid, e, gfx, parrap, par_rd, par_opisfiltr);         }
            if ( parrap.rapnazwa == "Pola dokumentów" ) { return RaportPola(par_szablon, par_strona, grid, e, gfx, parrap, par_rd, par_opisfiltr);      }
            if ( parrap.rapnazwa == "Obieg dokumentów" ) { return RaportObieg(par_szablon, par_strona, grid, e, gfx, parrap, par_rd, par_opisfiltr);   }
            if ( parrap.rapnazwa == "Załączone pliki" ) { return RaportPliki(par_szablon, par_strona, grid, e, gfx, parrap, par_rd, par_opisfiltr);     }
            if ( parrap.rapnazwa == "Decyzje, akceptacje" ) { return RaportDecyzje(par_szablon, par_strona, grid, e, gfx, parrap, par_rd, par_opisfiltr);   }
            if ( parrap.rapnazwa == "Kontrahenci" ) { return RaportKontrahenci(par_szablon, par_strona, grid, e, gfx, parrap, par_rd, par_opisfiltr);  }
            if ( parrap.rapnazwa == "Informacja o kontrahencie" ) { return RaportKontrahentInfo(par_szablon, par_strona, grid, e, gfx, parrap, par_rd);  }
            if ( parrap.rapnazwa == "Przedstawiciele" ) { return RaportPrzedstawiciele(par_szablon, par_strona, grid, e, gfx, parrap, par_rd, par_opisfiltr);  }
            if ( parrap.rapnazwa == "Informacja o przedstawicielu" ) { return RaportPrzedstawicielInfo(par_szablon, par_strona, grid, e, gfx, parrap, par_rd);  }
            if ( parrap.rapnazwa == "Grupy rejestrów" ) { return RaportGrupy(par_szablon, par_strona, grid, e, gfx, parrap, par_rd);            }
            if ( parrap.rapnazwa == "Grupy dokumentów" ) { return RaportGrupy(par_szablon, par_strona, grid, e, gfx, parrap, par_rd);            }
            if ( parrap.rapnazwa == "Grupy użytkowników" ) { return RaportGruUzyt(par_szablon, par_strona, grid, e, gfx, parrap, par_rd);          }
            if ( parrap.rapnazwa == "Rejestry" ) { return RaportRejestry(par_szablon, par_strona, grid, e, gfx, parrap, par_rd);                  }
            if ( parrap.rapnazwa == "Użytkownicy" ) { return RaportUsers(par_szablon, par_strona, grid, e, gfx, parrap, par_rd);                  }
            if ( parrap.rapnazwa == "Dokumenty" ) { return RaportDokumenty(par_szablon, par_strona, grid, e, gfx, parrap, par_rd);               }
            if ( parrap.rapnazwa == "Statystyka wg dokumentów" ) { return RaportStatDokum(par_szablon, par_strona, grid, e, gfx, parrap, par_rd); }
            if ( parrap.rapnazwa == "Statystyka wg użytkowników" ) { return RaportStatUsers(par_szablon, par_strona, grid, e, gfx, parrap, par_rd); }

            // No report name matched: false is returned, and the page holds only the header and
            // footer.
            return false;
        }

        /// <summary>
        /// Fills a template for record par_forid by plain string replacement of '@' placeholders.
        /// It works in passes: company values from ParBaza, the for_dokumenty row, the entering
        /// user, the field rows, the decisions, the circulation table and the step remarks.
        /// Database text is HTML-encoded before insertion, while ParBaza values and dates are
        /// inserted as they are. The generated tables are HTML, so the template is expected to be
        /// HTML. A placeholder whose data is missing stays in the text as written.
        /// </summary>
        public static string PodstawPola(long par_forid, string par_szablon)
        {
            string tresc = par_szablon;

            tresc = tresc.Replace("@FirmaNazwa", ParBaza.RaportNaglowek1);
            tresc = tresc.Replace("@FirmaAdres", ParBaza.RaportNaglowek2);
            tresc = tresc.Replace("@FirmaTelefon", ParBaza.RaportNaglowek3);

            // userid stays 0 when the document row is missing, and the user pass below then
            // queries user_id = 0.
            int userid = 0;

            // podstaw dane ze stopki dokumentu

            string sqry = "SELECT * FROM for_dokumenty WHERE for_id = " + par_forid.ToString();
            // The document row supplies register and document numbers and dates, the entering user
            // and the optional on-behalf user. Each name is fetched with its own ExecuteSelectStr
            // call that passes "???" as the default.
            OleDbDataReader rdd =  FunBaza.ExecuteReader(sqry);
            if ( rdd != null )
            {
                if ( rdd.Read() )
                {
                    string wartosc = FunBaza.ExecuteSelectStr("SELECT nazwa FROM for_rejestry WHERE rej_id = " + rdd["rej_id"].ToString(), "???");
                    tresc = tresc.Replace("@RejestrNazwa", WebUtility.HtmlEncode(wartosc));
                    tresc = tresc.Replace("@RejestrNumer", WebUtility.HtmlEncode(rdd["rej_numer"].ToString()) );
                    // rej_data and dok_data are cast directly to DateTime and printed as short
                    // dates in the current culture. Those strings are not HTML-encoded.
                    DateTime wdata =(DateTime)rdd["rej_data"];                
                    tresc = tresc.Replace("@RejestrData", wdata.ToShortDateString() );

                    wartosc = FunBaza.ExecuteSelectStr("SELECT nazwa FROM slo_dokumenty WHERE dok_id = " + rdd["dok_id"].ToString(), "???");
                    tresc = tresc.Replace("@DokumentNazwa", WebUtility.HtmlEncode(wartosc));
                    tresc = tresc.Replace("@DokumentNumer", WebUtility.HtmlEncode(rdd["dok_numer"].ToString()) );
                    wdata =(DateTime)rdd["dok_data"];                
                    tresc = tresc.Replace("@DokumentData", wdata.ToShortDateString() );

                    // The entering user's id is kept for the second pass, which fills the
                    // @Wystawil... placeholders from that user's db_users row.
                    userid = (int)rdd["user_id_wpr"];
                    wartosc = FunBaza.ExecuteSelectStr("SELECT nazwa FROM db_users WHERE user_id = " + userid.ToString(), "???");
                    tresc = tresc.Replace("@DokumentWystawil", WebUtility.HtmlEncode(wartosc) );

                    wartosc = "";
                    // A NULL user_id_wim turns @DokumentWImieniu into an empty string. Otherwise
                    // the text is "group / name", and a user without a group gives " / name"
                    // because COALESCE turns the missing group name into ''.
                    if ( rdd["user_id_wim"] != DBNull.Value )
                    {
                        int userwim = (int)rdd["user_id_wim"];
                        wartosc = FunBaza.ExecuteSelectStr("SELECT COALESCE(g.nazwa,'') + ' / ' +  u.nazwa as user_nazwa FROM db_users u LEFT JOIN db_users_grupy g ON u.grupa_id = g.grupa_id WHERE u.user_id = " + userwim.ToString(), "???");
                    }
                    tresc = tresc.Replace("@DokumentWImieniu", WebUtility.HtmlEncode(wartosc) );
                }
                rdd.Close();
            }

            // podstaw dane o użytkowniku, który wystawił dokument

            sqry = "SELECT * FROM db_users WHERE user_id = " + userid.ToString();
            // Second pass: details of the entering user. Each column is HTML-encoded, and the
            // group name lookup passes "" as its default instead of "???".
            rdd =  FunBaza.ExecuteReader(sqry);
            if ( rdd != null )
            {
                if ( rdd.Read() )
                {
                    string wartosc = rdd["nazwa"].ToString();
                    tresc = tresc.Replace("@WystawilNazwa", WebUtility.HtmlEncode(wartosc) );
                    wartosc = rdd["symbol"].ToString();
                    tresc = tresc.Replace("@WystawilSymbol", WebUtility.HtmlEncode(wartosc) );
                    wartosc = rdd["stanowisko"].ToString();
                    tresc = tresc.Replace("@WystawilStanowisko", WebUtility.HtmlEncode(wartosc) );
                    wartosc = rdd["email"].ToString();
                    tresc = tresc.Replace("@WystawilEmail", WebUtility.HtmlEncode(wartosc) );
                    wartosc = rdd["pokoj_nr"].ToString();
                    tresc = tresc.Replace("@WystawilPokoj", WebUtility.HtmlEncode(wartosc) );
                    wartosc = rdd["telefon_kom"].ToString();
                    tresc = tresc.Replace("@WystawilTelefon", WebUtility.HtmlEncode(wartosc) );
                    wartosc = FunBaza.ExecuteSelectStr("SELECT nazwa FROM db_users_grupy WHERE grupa_id = " + rdd["grupa_id"].ToString(), "");
                    tresc = tresc.Replace("@WystawilGrupa", WebUtility.HtmlEncode(wartosc) );
                }
                rdd.Close();
            }


            // Podstaw treść dokumentu

            string html = "<div><b>Treść dokumentu</b></div>\r\n";
            // Start of the fields table. Each field row fills its numbered placeholders and adds a
            // table row. The finished table replaces @TabelaTresc.
            html += "<table border=\"1\" width=\"100%\" cellspacing=\"0\" cellpadding=\"2\">\r\n";
            html += " <tr>\r\n";
            html += "  <td>Lp</td>\r\n";
            html += "  <td>Nazwa pola</td>\r\n";
            html += "  <td>Wartość</td>\r\n";
            html += " </tr>\r\n";

            // This query has no ORDER BY, so table rows follow the order the database returns them
            // in. The numbered placeholders are keyed by lp and do not depend on that order.
            sqry = "SELECT * FROM for_dokumenty_pola WHERE for_id = " + par_forid.ToString();
            rdd =  FunBaza.ExecuteReader(sqry);
            if ( rdd != null )
            {
                while ( rdd.Read() )
                {
                    html += " <tr>\r\n";
                    int lp = (int)rdd["lp"];
                    html += "  <td>" + lp.ToString() + "</td>\r\n";

                    // Each key has a suffix after the number, so keys for different fields do not
                    // overlap. For field 1 the text searched for is "@Pole1Nazwa"; in
                    // "@Pole12Nazwa" the "@Pole1" is followed by "2", so it is not hit.
                    string xreplace = "@Pole" + lp.ToString() + "Nazwa";
                    string wartosc = WebUtility.HtmlEncode(rdd["nazwa"].ToString());
                    tresc = tresc.Replace(xreplace, wartosc );
                    html += "  <td>" + wartosc + "</td>\r\n";

                    xreplace = "@Pole" + lp.ToString() + "Wartosc";
                    wartosc = rdd["wartosc"].ToString();

                    string typ = rdd["typ"].ToString();
                    // A Data-type value longer than 10 characters keeps only its first 10
                    // characters, which drops a time part. A value of 10 characters or fewer is
                    // left unchanged.
                    if ( typ == "Data" && wartosc.Length > 10 )
                    {
                        wartosc = wartosc.Substring(0,10);
                    }
                    // @PoleNStanowisko is derived from the value key, so @Pole3Wartosc gives
                    // @Pole3Stanowisko. When that key is found after the first character of the
                    // template, the raw value is used as a db_users name and that user's
                    // stanowisko is fetched, with single quotes doubled inside the SQL literal.
                    // This runs before encoding, so the lookup sees the stored text.
                    string xreplaceStanowisko = xreplace.Replace("Wartosc", "Stanowisko");
                    if (tresc.IndexOf(xreplaceStanowisko) > 0 )
                    {
                        string stanowisko = FunBaza.ExecuteSelectStr("SELECT stanowisko FROM db_users WHERE nazwa = '" + wartosc.Replace("'", "''") + "' ", "");
                        tresc = tresc.Replace(xreplaceStanowisko, WebUtility.HtmlEncode(stanowisko));
                    }
                    // The value is encoded once here, and the same encoded text goes into both the
                    // placeholder and the table cell.
                    wartosc = WebUtility.HtmlEncode(wartosc);
                    tresc = tresc.Replace(xreplace, wartosc);
                    html += "  <td>" + wartosc + "</td>\r\n";

                    html += " </tr>\r\n";
                }
            }
            rdd.Close();

            html += "</table>\r\n";

            // @TabelaTresc is replaced only after all field rows are done. A record with no fields
            // still gets the heading and the header row.
            tresc = tresc.Replace("@TabelaTresc", html);

            // Podstaw decyzje

            html = "<div><b>Decyzje</b></div>\r\n";
            // The decisions table is built the same way as the fields table and replaces
            // @TabelaDecyzje when complete.
            html += "<table border=\"1\" width=\"100%\" cellspacing=\"0\" cellpadding=\"2\">\r\n";
            html += " <tr>\r\n";
            html += "  <td>Lp</td>\r\n";
            html += "  <td>Nazwa użytkownika</td>\r\n";
            html += "  <td>Treść decyzji, akceptacji</td>\r\n";
            html += "  <td>Decyzja</td>\r\n";
            html += " </tr>\r\n";

            sqry = "SELECT COALESCE(g.nazwa,'') + ' / ' +  u.nazwa as nazwa, a.user_id, COALESCE(g.grupa_id,0) as grupa_id, a.etap_lp, a.lp, COALESCE(a.obieg_lp,-1) as obieg_lp, a.akceptacja, a.tak FROM for_dokumenty_decyzje as a JOIN db_users as u ON a.user_id = u.user_id LEFT JOIN db_users_grupy AS g ON u.grupa_id = g.grupa_id  WHERE a.for_id = " + par_forid.ToString() + " UNION SELECT g.nazwa + ' /... ' as nazwa, a.user_id, g.grupa_id, a.etap_lp, a.lp, COALESCE(a.obieg_lp,-1), a.akceptacja, a.tak FROM for_dokumenty_decyzje as a JOIN db_users_grupy AS g ON a.user_grupa_id = g.grupa_id WHERE a.user_id = 0 And a.for_id = " + par_forid.ToString() + " ORDER BY a.lp";
            // The union joins decisions assigned to a named user with those assigned only to a
            // group (user_id 0). Group-only decisions show as "group /... ". Rows come in lp
            // order, so the last row read has the highest lp and feeds the @DecyzjaOstatnia...
            // placeholders after the loop.
            rdd =  FunBaza.ExecuteReader(sqry);
            if ( rdd != null )
            {
                // These are declared outside the loop so that the values of the final row survive
                // it for the "last decision" placeholders.
                String nazwa = "";
                String tresc1 = "";
                String wynik = "";
                while ( rdd.Read() )
                {
                    html += " <tr>\r\n";
                    int lp = (int)rdd["lp"];
                    html += "  <td>" + lp.ToString() + "</td>\r\n";

                    string xreplace = "@Decyzja" + lp.ToString() + "Uzytkownik";
                    nazwa = WebUtility.HtmlEncode(rdd["nazwa"].ToString());
                    tresc = tresc.Replace(xreplace, nazwa );
                    html += "  <td>" + nazwa + "</td>\r\n";

                    xreplace = "@Decyzja" + lp.ToString() + "Tresc";
                    tresc1 = WebUtility.HtmlEncode(rdd["akceptacja"].ToString());
                    tresc = tresc.Replace(xreplace, tresc1 );
                    html += "  <td>" + tresc1 + "</td>\r\n";

                    xreplace = "@Decyzja" + lp.ToString() + "Wynik";
                    wynik = "&nbsp;";
                    // A NULL tak leaves "&nbsp;" in both the cell and the placeholder. Otherwise
                    // true gives "Tak" and false gives "Nie".
                    if ( rdd["tak"] != DBNull.Value )
                    {
                        bool dec = (bool)rdd["tak"];
                        wynik = (dec == true) ? "Tak" : "Nie";
                    }
                    tresc = tresc.Replace(xreplace, wynik );
                    html += "  <td>" + wynik + "</td>\r\n";

                    html += " </tr>\r\n";
                }
                // With no decision rows, the "last decision" placeholders become empty strings.
                // The name and text are already encoded; the result is "Tak", "Nie" or "&nbsp;".
                tresc = tresc.Replace("@DecyzjaOstatniaUzytkownik", nazwa);
                tresc = tresc.Replace("@DecyzjaOstatniaTresc", tresc1);
                tresc = tresc.Replace("@DecyzjaOstatniaWynik", wynik );
            }
            rdd.Close();

            html += "</table>\r\n";

            tresc = tresc.Replace("@TabelaDecyzje", html);



            // Podstaw obieg

            sqry = "SELECT 5 as kolejnosc, o.obieg_lp as obieg, null as lpobieg, o.etap_lp as etap, CASE WHEN ISNULL(ud.user_id,0) > 0 THEN '' ELSE '» ' END + ud.nazwa as nazwa1, convert(nvarchar(16),o.data_do,20) as nazwa2 FROM for_dokumenty_obieg as o LEFT JOIN db_users as ud ON o.user_id_do = ud.user_id WHERE o.for_id = " + par_forid.ToString() + " And o.data_do is not null UNION " +
                    "SELECT 1, o.obieg_lp as obieg, o.obieg_lp as lpobieg, o.etap_lp as etap, um.nazwa as nazwa1, convert(nvarchar(16),data_ma,20) as nazwa2 FROM for_dokumenty_obieg as o LEFT JOIN db_users as um ON o.user_id_ma = um.user_id WHERE o.for_id = " + par_forid.ToString() + " And o.data_ma is not null " +
                    "UNION SELECT 4 as kolejnosc, obieg_lp as obieg, null, etap_lp as etap, uwagi_ma as nazwa1, null FROM for_dokumenty_obieg WHERE for_id = " + par_forid.ToString() + " And LEN(uwagi_ma) > 0 " +
                    "UNION SELECT 2 as kolejnosc, obieg_lp as obieg, null, etap_lp as etap, '- edycja treści dokumentu' as nazwa1, null FROM for_dokumenty_obieg WHERE for_id = " + par_forid.ToString() + " And (edycja = 1 or obieg_lp = 0) " +
                    "UNION SELECT 3 as kolejnosc, obieg_lp as obieg, null, etap_lp as etap, akceptacja as nazwa1, CASE WHEN tak = 1 THEN 'Tak' ELSE 'nie' END AS nazwa2 FROM for_dokumenty_decyzje WHERE for_id = " + par_forid.ToString() + " And obieg_lp is not null ORDER BY obieg, kolejnosc ";

            // The query above merges five row kinds for the circulation table and sorts them by
            // step, then by kolejnosc. 1 is the step taken (user_ma, data_ma); 2 is an edit marker
            // for steps with edycja = 1 or step 0; 3 is a decision bound to a step; 4 is the
            // step's uwagi_ma; 5 is the forward (user_id_do, data_do). Only kind 1 sets lpobieg,
            // so each step's block opens with its number. A decision shows 'Tak' only for tak = 1;
            // any other value, NULL included, gives 'nie'.
            html = "<div><b>Obieg dokumentu</b></div>\r\n";
            html += "<table border=\"1\" width=\"100%\" cellspacing=\"0\" cellpadding=\"2\">\r\n";
            html += " <tr>\r\n";
            html += "  <td>Lp</td>\r\n";
            html += "  <td>Przyjęty / treść decyzji / uwagi / dyspozycja</td>\r\n";
            html += "  <td>Data, czas / decyzja</td>\r\n";
            html += " </tr>\r\n";

            rdd =  FunBaza.ExecuteReader(sqry);
            if ( rdd != null )
            {
                while ( rdd.Read() )
                {
                    html += " <tr>\r\n";
                    string lp = rdd["lpobieg"].ToString();
                    // Rows without a step number get "&nbsp;" in the Lp cell. The key built from
                    // it ("@Obieg&nbsp;Uzytkownik") does not match a numbered placeholder, so only
                    // the first row of each step fills "@ObiegNUzytkownik" and "@ObiegNData".
                    if ( lp == "" )  lp = "&nbsp;";
                    html += "  <td>" + lp.ToString() + "</td>\r\n";

                    string xreplace = "@Obieg" + lp.ToString() + "Uzytkownik";
                    string fun1 = WebUtility.HtmlEncode(rdd["nazwa1"].ToString());
                    tresc = tresc.Replace(xreplace, fun1 );
                    html += "  <td>" + fun1 + "</td>\r\n";

                    xreplace = "@Obieg" + lp.ToString() + "Data";
                    string fun2 = WebUtility.HtmlEncode(rdd["nazwa2"].ToString());
                    // An empty date or decision cell gets "&nbsp;" in both the table and the
                    // placeholder.
                    if ( fun2 == "" )  fun2 = "&nbsp;";
                    tresc = tresc.Replace(xreplace, fun2 );
                    html += "  <td>" + fun2 + "</td>\r\n";

                    html += " </tr>\r\n";
               }
               rdd.Close();
           }

            html += "</table>\r\n";

            // Like the other tables, the circulation table replaces its placeholder only once all
            // rows have been added.
            tresc = tresc.Replace("@TabelaObieg", html);

            // Podstaw uwagi do obiegu
            sqry = "SELECT obieg_lp, uwagi_ma FROM for_dokumenty_obieg WHERE for_id = " + par_forid.ToString() + " And obieg_lp IS NOT NULL ";

            // A separate pass fills @ObiegNUwagi for every numbered step. A step with empty or
            // NULL uwagi_ma gets an empty string, although the circulation table leaves such steps
            // out of kind 4.
            rdd =  FunBaza.ExecuteReader(sqry);
            if ( rdd != null )
            {
                while ( rdd.Read() )
                {
                        string lp = rdd["obieg_lp"].ToString();
                        string xreplace = "@Obieg" + lp.ToString() + "Uwagi";
                        string wartosc = WebUtility.HtmlEncode(rdd["uwagi_ma"].ToString());
                        tresc = tresc.Replace(xreplace, wartosc );
               }
               rdd.Close();
           }

            // The filled template is returned to the caller. This routine does not print it or
            // store it.
            return tresc;
        }


        /// <summary>
        /// Prints one for_dokumenty record, taking parrap.dok_id as its for_id. Order: an optional
        /// register line with the issuer and on-behalf lines, the issue date, the title with
        /// number, then the optional fields, decisions, circulation and attachment tables, the
        /// signature line, and last the embedded image attachments. Each section is switched on by
        /// a "Tak" value of its parameter from the "dokument" set in ParametryUstaw. rdKartoteka is
        /// not read.
        /// </summary>
        private static bool RaportDokument(string par_szablon, int par_strona, DataGridView grid,
                                        PrintPageEventArgs e, XGraphics gfx,
                                        ParametryRaportu parrap, OleDbDataReader rdKartoteka)
        {
            // dalej is passed into every FunRapSys call, and each call returns the new value. lp
            // is a running counter: lines pass lp++, titles pass 0, and the table routines advance
            // it by ref.
            bool dalej = true;
            int lp = 1;

            string sqry = "SELECT r.nazwa As rej_nazwa, sd.tytul As dok_tytul, COALESCE(g.nazwa,'') + ' / ' +  u.nazwa As wys_nazwa, d.* FROM for_dokumenty d INNER JOIN for_rejestry r ON d.rej_id = r.rej_id INNER JOIN slo_dokumenty sd ON d.dok_id = sd.dok_id INNER JOIN db_users u ON d.user_id_wpr = u.user_id LEFT JOIN db_users_grupy g ON u.grupa_id = g.grupa_id WHERE  d.for_id = " + parrap.dok_id.ToString();
            OleDbDataReader rd;
            rd = FunBaza.ExecuteReader(sqry);
            // The INNER JOINs drop a record that lacks its register, document type or entering
            // user. With no row, the page has only the header and footer, and false is returned.
            if ( rd.Read() )
            {


                // The register line and the issuer line are printed only when "rejestr" is "Tak".
                // The on-behalf line also needs ParBaza.PoleWImieniu and a non-empty name. The
                // plain JOIN finds no row when user_id_wim is NULL, so the query returns its ""
                // default and the line is skipped.
                if ( FunRapSys.ParametrOdczyt("rejestr", grid ) == "Tak" )
                {
                    DateTime wdata = (DateTime)rd["rej_data"];
                    string tresc = "Rejestr: " + rd["rej_nazwa"].ToString() + ", Lp. rejestru: " + rd["rej_numer"].ToString() + ", Data rejestracji: " + wdata.ToShortDateString();
                    dalej = FunRapSys.DrukujText("Normal", 0, 100, 0, tresc, e, gfx, dalej, lp++); 

                    string wartosc = "Wystawiony przez: " + rd["wys_nazwa"].ToString();
                    dalej = FunRapSys.DrukujText("Normal", 0, 100, 0, wartosc, e, gfx, dalej, lp++); 

                    if ( ParBaza.PoleWImieniu )
                    {
                        sqry = "SELECT COALESCE(g.nazwa,'') + ' / ' +  u.nazwa As wim_nazwa FROM for_dokumenty d JOIN db_users u ON d.user_id_wim = u.user_id LEFT JOIN db_users_grupy g ON u.grupa_id = g.grupa_id WHERE d.for_id = " + parrap.dok_id.ToString(); 
                        string userim = FunBaza.ExecuteSelectStr(sqry, "");
                        if ( userim.Length > 0 )
                        {
                            wartosc = "W imieniu: " + userim;
                            dalej = FunRapSys.DrukujText("Normal", 0, 100, 0, wartosc, e, gfx, dalej, lp++); 
                        }
                    }
                }


                DateTime ddata = (DateTime)rd["dok_data"];
                // The issue date uses the "Prawo" style. The title is the document type title, "
                // Nr " and the number, so title T with number 12 gives "T   Nr 12".
                dalej = FunRapSys.DrukujText("Prawo", 0, 100, 0, "Data wystawienia: " + ddata.ToShortDateString(), e, gfx, dalej, lp++); 

                string temat = rd["dok_tytul"].ToString() + "   Nr " + rd["dok_numer"].ToString();
                dalej = FunRapSys.DrukujText("Tytul0", 0, 100, 0, temat, e, gfx, dalej, 0);


                // Dane szczegółowe dokumentu - pola, decyzje, obieg, załączniki

                if (FunRapSys.ParametrOdczyt("pola", grid ) == "Tak" )
                {
                    // REPLACE removes every '*' from field names before printing. DrukujSubTabele
                    // reads the rows from rdPola, and lp carries on by ref into the sections that
                    // follow.
                    sqry = "SELECT lp, REPLACE(nazwa,'*','') as nazwa, wartosc FROM for_dokumenty_pola WHERE for_id = " + parrap.dok_id.ToString() + " ORDER BY lp ";
                    OleDbDataReader rdPola;
                    rdPola = FunBaza.ExecuteReader(sqry);
                    if (rdPola != null)
                    {
                        // An empty result prints nothing for this section, not even the "Treść
                        // dokumentu" heading.
                        if (rdPola.HasRows)
                        {
                            List<FunRapSys.Kolumna> ztabela = new List<FunRapSys.Kolumna>();
                            FunRapSys.TabKolAdd(ztabela, "Lp.", "0", "lp", "liczba");
                            FunRapSys.TabKolAdd(ztabela, "Nazwa pola", "40%", "nazwa", "text");
                            FunRapSys.TabKolAdd(ztabela, "Wartość", "60%", "wartosc", "text");

                            dalej = FunRapSys.DrukujSubTabele("Treść dokumentu", 0, 100, 0, ztabela, e, gfx, dalej, rdPola, 0, ref lp);

                            rdPola.Close();
                            rdPola.Dispose();
                        }
                        rdPola.Close();
                        rdPola.Dispose();
                    }
                }

                // tabela decyzji
                if (FunRapSys.ParametrOdczyt("decyzje", grid ) == "Tak" )
                {
                    // This is the same decision query as in PodstawPola: named users plus
                    // group-only decisions, in lp order. The "tak" column is printed with the
                    // "tak/nie" type.
                    sqry = "SELECT COALESCE(g.nazwa,'') + ' / ' +  u.nazwa as nazwa, a.user_id, COALESCE(g.grupa_id,0) as grupa_id, a.etap_lp, a.lp, COALESCE(a.obieg_lp,-1) as obieg_lp, a.akceptacja, a.tak FROM for_dokumenty_decyzje as a JOIN db_users as u ON a.user_id = u.user_id LEFT JOIN db_users_grupy AS g ON u.grupa_id = g.grupa_id  WHERE a.for_id = " + parrap.dok_id.ToString() + " UNION SELECT g.nazwa + ' /... ' as nazwa, a.user_id, g.grupa_id, a.etap_lp, a.lp, COALESCE(a.obieg_lp,-1), a.akceptacja, a.tak FROM for_dokumenty_decyzje as a JOIN db_users_grupy AS g ON a.user_grupa_id = g.grupa_id WHERE a.user_id = 0 And a.for_id = " + parrap.dok_id.ToString() + " ORDER BY a.lp";
                    OleDbDataReader rdDecyzje;
                    rdDecyzje = FunBaza.ExecuteReader(sqry);
                    if (rdDecyzje != null)
                    {
                        if (rdDecyzje.HasRows)
                        {
                            List<FunRapSys.Kolumna> ztabela = new List<FunRapSys.Kolumna>();
                            FunRapSys.TabKolAdd(ztabela, "Lp.", "0", "lp", "liczba");
                            FunRapSys.TabKolAdd(ztabela, "Użytkownik", "40%", "nazwa", "text");
                            FunRapSys.TabKolAdd(ztabela, "Treść decyzji", "60%", "akceptacja", "text");
                            FunRapSys.TabKolAdd(ztabela, "Decyzja", "0", "tak", "tak/nie");

                            dalej = FunRapSys.DrukujSubTabele("Decyzje", 0, 100, 0, ztabela, e, gfx, dalej, rdDecyzje, 0, ref lp);

                            rdDecyzje.Close();
                            rdDecyzje.Dispose();
                        }
                        rdDecyzje.Close();
                        rdDecyzje.Dispose();
                    }
                }


                // tabela obiegu
                if (FunRapSys.ParametrOdczyt("obieg", grid ) == "Tak" )
                {
                    // This is the same five-kind circulation query as in PodstawPola, sorted by
                    // step and kind. The Lp column reads lpobieg, which only the step-taken rows
                    // carry.
                    sqry = "SELECT 5 as kolejnosc, o.obieg_lp as obieg, null as lpobieg, o.etap_lp as etap, CASE WHEN ISNULL(ud.user_id,0) > 0 THEN '' ELSE '» ' END + ud.nazwa as nazwa1, convert(nvarchar(16),o.data_do,20) as nazwa2 FROM for_dokumenty_obieg as o LEFT JOIN db_users as ud ON o.user_id_do = ud.user_id WHERE o.for_id = " + parrap.dok_id.ToString() + " And o.data_do is not null UNION " +
                            "SELECT 1, o.obieg_lp as obieg, o.obieg_lp as lpobieg, o.etap_lp as etap, um.nazwa as nazwa1, convert(nvarchar(16),data_ma,20) as nazwa2 FROM for_dokumenty_obieg as o LEFT JOIN db_users as um ON o.user_id_ma = um.user_id WHERE o.for_id = " + parrap.dok_id.ToString() + " And o.data_ma is not null " +
                            "UNION SELECT 4 as kolejnosc, obieg_lp as obieg, null, etap_lp as etap, uwagi_ma as nazwa1, null FROM for_dokumenty_obieg WHERE for_id = " + parrap.dok_id.ToString() + " And LEN(uwagi_ma) > 0 " +
                            "UNION SELECT 2 as kolejnosc, obieg_lp as obieg, null, etap_lp as etap, '- edycja treści dokumentu' as nazwa1, null FROM for_dokumenty_obieg WHERE for_id = " + parrap.dok_id.ToString() + " And (edycja = 1 or obieg_lp = 0) " +
                            "UNION SELECT 3 as kolejnosc, obieg_lp as obieg, null, etap_lp as etap, akceptacja as nazwa1, CASE WHEN tak = 1 THEN 'Tak' ELSE 'nie' END AS nazwa2 FROM for_dokumenty_decyzje WHERE for_id = " + parrap.dok_id.ToString() + " And obieg_lp is not null ORDER BY obieg, kolejnosc ";
                    OleDbDataReader rdObieg;
                    rdObieg = FunBaza.ExecuteReader(sqry);
                    if (rdObieg != null)
                    {
                        if (rdObieg.HasRows)
                        {
                            List<FunRapSys.Kolumna> ztabela = new List<FunRapSys.Kolumna>();
                            FunRapSys.TabKolAdd(ztabela, "Lp.", "0", "lpobieg", "liczba");
                            FunRapSys.TabKolAdd(ztabela, "Przyjęty / treść decyzji / uwagi / dyspozycja", "100%", "nazwa1", "text");
                            FunRapSys.TabKolAdd(ztabela, "Data, czas / decyzja", "0", "nazwa2", "text");

                            dalej = FunRapSys.DrukujSubTabele("Obieg dokumentu", 0, 100, 0, ztabela, e, gfx, dalej, rdObieg, 0, ref lp);
                        }
                        rdObieg.Close();
                        rdObieg.Dispose();
                    }
                }


                // tabela załączników
                if (FunRapSys.ParametrOdczyt("zalaczniki", grid ) == "Tak" )
                {
                    // Files are joined to the user who added them, so a file whose user_id has no
                    // db_users row is left out. Name and type are concatenated in SQL into one
                    // "nazwa" column.
                    sqry = "SELECT z.lp, z.obieg_lp, z.nazwa + z.typ as nazwa, z.data, u.symbol FROM for_dokumenty_pliki AS z, db_users As u WHERE z.for_id = " + parrap.dok_id.ToString() + " AND z.user_id = u.user_id ORDER BY z.lp ";
                    OleDbDataReader rdZal;
                    rdZal = FunBaza.ExecuteReader(sqry);
                    if (rdZal != null)
                    {
                        if (rdZal.HasRows)
                        {
                            List<FunRapSys.Kolumna> ztabela = new List<FunRapSys.Kolumna>();
                            FunRapSys.TabKolAdd(ztabela, "Lp.", "0", "lp", "center");
                            FunRapSys.TabKolAdd(ztabela, "Obieg", "0", "obieg_lp", "liczba");
                            FunRapSys.TabKolAdd(ztabela, "Nazwa pliku", "100%", "nazwa", "text");
                            FunRapSys.TabKolAdd(ztabela, "Dodał", "0", "symbol", "text");
                            FunRapSys.TabKolAdd(ztabela, "Data", "0", "data", "data");

                            dalej = FunRapSys.DrukujSubTabele("Załączniki", 0, 100, 0, ztabela, e, gfx, dalej, rdZal, 0, ref lp);
                        }
                        rdZal.Close();
                        rdZal.Dispose();
                    }
                }

                // drukuj podpis wystawcy dokumentu, uzytkownika potwierdzającego odbiór/przejecie dokumentu
                dalej = DrukujElement("podpis", grid, e, gfx, dalej, ref lp);

                // Images are printed only when "plikigraf" is "Tak" and the flag is still true
                // after the signature. Both sides of & are evaluated. lp restarts at 100 for this
                // part.
                if ( FunRapSys.ParametrOdczyt("plikigraf", grid ) == "Tak" & dalej == true )
                {
                    lp = 100;
                    // Only files whose typ equals one of the six listed extensions are read, in lp
                    // order.
                    sqry = "SELECT plik_id, nazwa, typ FROM for_dokumenty_pliki WHERE for_id = " + parrap.dok_id.ToString() + " And (typ = '.jpg' Or typ = '.jpeg' Or typ = '.bmp' Or typ = '.tif' Or typ = '.tiff' Or typ = '.png' ) ORDER BY lp ";
                    OleDbDataReader rdPliki;
                    rdPliki = FunBaza.ExecuteReader(sqry);
                    if (rdPliki != null)
                    {
                        long plikid = 0;
                        int skaluj = 0;

                        // skaluj is -1 when "skala" is "Tak" and 0 otherwise. DrukujGrafike
                        // receives it as is.
                        if (FunRapSys.ParametrOdczyt("skala", grid ) == "Tak" )  skaluj = -1;

                        // Read() is evaluated first, so the loop always fetches the next row
                        // before it checks the flag. plikid is cleared at the end of each pass; it
                        // stays non-zero only when the loop is left by break.
                        while (rdPliki.Read() && dalej == true)
                        {
                            plikid = (long)rdPliki["plik_id"];
                            Stream pt = FunBaza.DokPlikFromDatabase(plikid);
                            if (pt != null)
                            {
                                // The image is decoded from the database stream and disposed right
                                // after printing, before the stream itself is closed.
                                System.Drawing.Image img = System.Drawing.Image.FromStream(pt);                                
                                String tyt = "Załącznik: " + rdPliki["nazwa"].ToString();
                                dalej = FunRapSys.DrukujGrafike("Tytul1", tyt, 0, 100, skaluj, img, e, gfx, dalej, ref lp);
                                img.Dispose();
                                // When DrukujGrafike returns false, the stream is released and the
                                // loop ends before plikid is cleared. The check after the loop
                                // depends on that.
                                if ( dalej == false )
                                {
                                    pt.Close();
                                    pt.Dispose();
                                    break;
                                }

                                pt.Close();
                                pt.Dispose();
                            }

                            plikid = 0;
                        }
                        // After a full pass through the files, plikid is 0 and the flag is forced
                        // to true, so the method returns false. After a break, plikid still holds
                        // the last file id, the flag stays false, and the method returns true. A
                        // null stream also clears plikid, so skipped files count as handled.
                        rdPliki.Close();
                        rdPliki.Dispose();

                        // jeśli nie wystąpiły inne pliki dalej przypisz true
                        if ( plikid == 0 ) dalej = true;

                    }
                }

            }

            // The caller receives the negated flag: true exactly when the last call in the chain
            // returned false.
            return !dalej;
        }

        /// <summary>
        /// Prints one slo_kontrahenci record, taking parrap.dok_id as its kon_id. This happens only
        /// for template "Dokument1"; any other key prints nothing and returns false. The incoming
        /// reader is ignored: parrap.karkomenda is overwritten with a single-record query, and a
        /// new reader replaces rdKartoteka. The caller's parrap keeps that query afterwards.
        /// </summary>
        private static bool RaportKontrahentInfo(string par_szablon, int par_strona, DataGridView grid,
                                        PrintPageEventArgs e, XGraphics gfx,
                                        ParametryRaportu parrap, OleDbDataReader rdKartoteka)
        {
            bool dalej = true;
            int lp = 1;

            if ( par_szablon == "Dokument1" )
            {
                dalej = FunRapSys.DrukujText("Tytul0", 0, 100, 0, "Informacja o kontrahencie", e, gfx, dalej, 0);

                // The INNER JOIN on the group table means a record whose grupa_id has no group row
                // is not found. In that case only the title is printed. The user joins are LEFT,
                // so a missing user only blanks a name.
                parrap.karkomenda = "SELECT s.kon_id, s.grupa_id, g.nazwa AS g__nazwa, u.nazwa as wpro_user, u1.nazwa as mod_user, s.nip, s.nazwa AS s__nazwa, s.wpr_data, s.mod_data, s.kodpocz, s.miejscowosc, s.ulica, s.telefon, s.fax, s.email, s.www, s.uwagi FROM slo_kontrahenci s JOIN slo_kontrahenci_grupy g ON s.grupa_id = g.grupa_id LEFT JOIN db_users AS u ON s.wpr_user_id = u.user_id LEFT JOIN db_users AS u1 ON s.mod_user_id = u1.user_id WHERE s.kon_id = " + parrap.dok_id.ToString();
                rdKartoteka = FunBaza.ExecuteReader(parrap.karkomenda);
                if (rdKartoteka.Read())
                {
                    if (FunRapSys.ParametrOdczyt("rejestr", grid) == "Tak")
                    {
                        DateTime wdata = (DateTime)rdKartoteka["wpr_data"];
                        string tresc = "Wprowadził: " + rdKartoteka["wpro_user"].ToString() + ", " + wdata.ToShortDateString() + " " + wdata.ToShortTimeString();
                        dalej = FunRapSys.DrukujText("Normal", 0, 100, 0, tresc, e, gfx, dalej, lp++);
                        // A NULL mod_data comes back as DBNull, whose text is empty, so the
                        // modification line is skipped for records that were never modified.
                        if ( rdKartoteka["mod_data"] != null && rdKartoteka["mod_data"].ToString().Length > 0 )
                        {
                            wdata = (DateTime)rdKartoteka["mod_data"];
                            tresc = "Ostatnia modyfikacja: " + rdKartoteka["mod_user"].ToString() + ", " + wdata.ToShortDateString() + " " + wdata.ToShortTimeString();
                            dalej = FunRapSys.DrukujText("Normal", 0, 100, 0, tresc, e, gfx, dalej, lp++);
                        }

                    }
                    // A two-column layout: a 120-wide column of type "prawo" for the labels and a
                    // 100% column for the values. The header call comes first. Each TabKolWart
                    // pair then sets columns 1 and 2 before TabWiersz prints the row.
                    List<FunRapSys.Kolumna> ztabela = new List<FunRapSys.Kolumna>();

                    dalej = FunRapSys.DrukujOdstep("Tytul1", e, dalej, lp++);
                    dalej = FunRapSys.DrukujText("Tytul1", 0, 100, 0, rdKartoteka["s__nazwa"].ToString(), e, gfx, dalej, lp++);

                    FunRapSys.TabKolAdd(ztabela, "", "120", "", "prawo");
                    FunRapSys.TabKolAdd(ztabela, "", "100%", "", "text");
                    dalej = FunRapSys.TabNaglowek("", "Naglowek", 0, 100, 0, false, ztabela, e, gfx, dalej, lp++ );

                    FunRapSys.TabKolWart(ztabela, 1, "Adres:");
                    // The address joins postal code, town and street with single spaces. Empty
                    // parts still leave their spaces.
                    string wartosc = rdKartoteka["kodpocz"].ToString() + " " + rdKartoteka["miejscowosc"].ToString() + " " + rdKartoteka["ulica"].ToString();
                    FunRapSys.TabKolWart(ztabela, 2, wartosc );
                    dalej = FunRapSys.TabWiersz("", 0, 100, 0, false, ztabela, e, gfx, dalej, lp++ );

                    FunRapSys.TabKolWart(ztabela, 1, "Telefon:");
                    FunRapSys.TabKolWart(ztabela, 2, rdKartoteka["telefon"].ToString() );
                    dalej = FunRapSys.TabWiersz("", 0, 100, 0, false, ztabela, e, gfx, dalej, lp++ );
                    FunRapSys.TabKolWart(ztabela, 1, "Fax:");
                    FunRapSys.TabKolWart(ztabela, 2, rdKartoteka["fax"].ToString() );
                    dalej = FunRapSys.TabWiersz("", 0, 100, 0, false, ztabela, e, gfx, dalej, lp++ );

                    FunRapSys.TabKolWart(ztabela, 1, "EMail:");
                    FunRapSys.TabKolWart(ztabela, 2, rdKartoteka["email"].ToString() );
                    dalej = FunRapSys.TabWiersz("", 0, 100, 0, false, ztabela, e, gfx, dalej, lp++ );
                    FunRapSys.TabKolWart(ztabela, 1, "Strona www:");
                    FunRapSys.TabKolWart(ztabela, 2, rdKartoteka["www"].ToString() );
                    dalej = FunRapSys.TabWiersz("", 0, 100, 0, false, ztabela, e, gfx, dalej, lp++ );

                    FunRapSys.TabKolWart(ztabela, 1, "Grupa");
                    FunRapSys.TabKolWart(ztabela, 2, rdKartoteka["g__nazwa"].ToString() );
                    dalej = FunRapSys.TabWiersz("", 0, 100, 0, false, ztabela, e, gfx, dalej, lp++);

                    FunRapSys.TabKolWart(ztabela, 1, "NIP:");
                    FunRapSys.TabKolWart(ztabela, 2, rdKartoteka["nip"].ToString());
                    dalej = FunRapSys.TabWiersz("", 0, 100, 0, false, ztabela, e, gfx, dalej, lp++ );

                    FunRapSys.TabKolWart(ztabela, 1, "Lp rejestru:");
                    FunRapSys.TabKolWart(ztabela, 2, rdKartoteka["kon_id"].ToString());
                    dalej = FunRapSys.TabWiersz("", 0, 100, 0, false, ztabela, e, gfx, dalej, lp++ );

                    FunRapSys.TabKolWart(ztabela, 1, "Uwagi:");
                    FunRapSys.TabKolWart(ztabela, 2, rdKartoteka["uwagi"].ToString());
                    dalej = FunRapSys.TabWiersz("", 0, 100, 0, false, ztabela, e, gfx, dalej, lp++ );

                    // This section prints the slo_przedstawiciele rows with p.kon_id equal to this
                    // record, ordered by name. With no rows, "(brak)" is printed in place of the
                    // table. The implicit join drops rows whose group is missing.
                    if (FunRapSys.ParametrOdczyt("przedstawiciele", grid ) == "Tak" )
                    {
                        dalej = FunRapSys.DrukujText("Sekcja", 0, 100, 0, "Przedstawiciele", e, gfx, dalej, lp++);

                        string sqry = "SELECT p.*, g.nazwa As grupa FROM slo_przedstawiciele As p, slo_przedstawiciele_grupy As g WHERE p.grupa_id = g.grupa_id And p.kon_id = " + parrap.dok_id.ToString() + " ORDER BY p.nazwa ";
                        OleDbDataReader rdPrzedstwiciele;
                        rdPrzedstwiciele = FunBaza.ExecuteReader(sqry);
                        if (rdPrzedstwiciele != null)
                        {
                            if ( rdPrzedstwiciele.HasRows )
                            {
                                List<FunRapSys.Kolumna> ztabelap = new List<FunRapSys.Kolumna>();
                                // Heading, field and type strings use the same number of
                                // '|'-separated parts (three, three, one). A change to one of them
                                // must be mirrored in the other two.
                                FunRapSys.TabKolAdd(ztabelap, "Nazwa (imię i nazwisko)|Tytuł/stanowisko|Grupa", "30%", "nazwa|stanowisko|grupa", "text|text|text");
                                FunRapSys.TabKolAdd(ztabelap, "Telefon|Email|www", "40%", "telefon|email|www", "text|text|text");
                                FunRapSys.TabKolAdd(ztabelap, "Uwagi", "30%", "uwagi", "text");

                                dalej = FunRapSys.DrukujSubTabele("", 0, 100, 0, ztabelap, e, gfx, dalej, rdPrzedstwiciele, 0, ref lp);

                                rdPrzedstwiciele.Close();
                                rdPrzedstwiciele.Dispose();
                            }
                            else
                            {
                                dalej = FunRapSys.DrukujText("Normal", 0, 100, 0, "(brak)", e, gfx, dalej, lp++);
                            }
                            rdPrzedstwiciele.Close();
                            rdPrzedstwiciele.Dispose();
                       }
                     }


                    // drukuj podpis wystawcy dokumentu, uzytkownika potwierdzającego odbiór/przejecie dokumentu
                    dalej = DrukujElement("podpis", grid, e, gfx, dalej, ref lp);
                }
            }

            return !dalej;
        }


        /// <summary>
        /// Prints one slo_przedstawiciele record, taking parrap.dok_id as its przed_id. As in
        /// RaportKontrahentInfo, this happens only for template "Dokument1": parrap.karkomenda is
        /// overwritten, a new reader is opened, and the record is laid out as a label/value table.
        /// The kon_nazwa, kon_adres and kon_telefon rows come straight from the record's own
        /// columns, with no join to slo_kontrahenci.
        /// </summary>
        private static bool RaportPrzedstawicielInfo(string par_szablon, int par_strona, DataGridView grid,
                                        PrintPageEventArgs e, XGraphics gfx,
                                        ParametryRaportu parrap, OleDbDataReader rdKartoteka)
        {
            bool dalej = true;
            int lp = 1;

            if ( par_szablon == "Dokument1" )
            {
                dalej = FunRapSys.DrukujText("Tytul0", 0, 100, 0, "Informacja o przedstawicielu", e, gfx, dalej, 0);

                // The group JOIN is INNER, so a record with a missing group is not found and only
                // the title is printed. The user joins are LEFT.
                parrap.karkomenda = "SELECT g.nazwa as grupa, u.nazwa as wpro_user, u1.nazwa as mod_user, p.* FROM slo_przedstawiciele As p JOIN slo_przedstawiciele_grupy as g ON p.grupa_id = g.grupa_id LEFT JOIN db_users AS u ON p.wpr_user_id = u.user_id LEFT JOIN db_users AS u1 ON p.mod_user_id = u1.user_id WHERE p.przed_id = " + parrap.dok_id.ToString();
                rdKartoteka = FunBaza.ExecuteReader(parrap.karkomenda);
                if (rdKartoteka.Read())
                {
                    if (FunRapSys.ParametrOdczyt("rejestr", grid) == "Tak")
                    {
                        DateTime wdata = (DateTime)rdKartoteka["wpr_data"];
                        string tresc = "Wprowadził: " + rdKartoteka["wpro_user"].ToString() + ", " + wdata.ToShortDateString() + " " + wdata.ToShortTimeString();
                        dalej = FunRapSys.DrukujText("Normal", 0, 100, 0, tresc, e, gfx, dalej, lp++);
                        if ( rdKartoteka["mod_data"] != null && rdKartoteka["mod_data"].ToString().Length > 0 )
                        {
                            wdata = (DateTime)rdKartoteka["mod_data"];
                            tresc = "Ostatnia modyfikacja: " + rdKartoteka["mod_user"].ToString() + ", " + wdata.ToShortDateString() + " " + wdata.ToShortTimeString();
                            dalej = FunRapSys.DrukujText("Normal", 0, 100, 0, tresc, e, gfx, dalej, lp++);
                        }

                    }
                    List<FunRapSys.Kolumna> ztabela = new List<FunRapSys.Kolumna>();

                    dalej = FunRapSys.DrukujOdstep("Tytul1", e, dalej, lp++);
                    dalej = FunRapSys.DrukujText("Tytul1", 0, 100, 0, rdKartoteka["nazwa"].ToString(), e, gfx, dalej, lp++);

                    FunRapSys.TabKolAdd(ztabela, "", "130", "", "prawo");
                    FunRapSys.TabKolAdd(ztabela, "", "100%", "", "text");
                    dalej = FunRapSys.TabNaglowek("", "Naglowek", 0, 100, 0, false, ztabela, e, gfx, dalej, lp++ );

                    FunRapSys.TabKolWart(ztabela, 1, "Tytuł/Stanowisko:");
                    FunRapSys.TabKolWart(ztabela, 2, rdKartoteka["stanowisko"].ToString() );
                    dalej = FunRapSys.TabWiersz("", 0, 100, 0, false, ztabela, e, gfx, dalej, lp++ );

                    FunRapSys.TabKolWart(ztabela, 1, "Siedziba:");
                    FunRapSys.TabKolWart(ztabela, 2, rdKartoteka["miejsce"].ToString() );
                    dalej = FunRapSys.TabWiersz("", 0, 100, 0, false, ztabela, e, gfx, dalej, lp++);

                    FunRapSys.TabKolWart(ztabela, 1, "Telefon:");
                    FunRapSys.TabKolWart(ztabela, 2, rdKartoteka["telefon"].ToString() );
                    dalej = FunRapSys.TabWiersz("", 0, 100, 0, false, ztabela, e, gfx, dalej, lp++ );

                    FunRapSys.TabKolWart(ztabela, 1, "E-Mail:");
                    FunRapSys.TabKolWart(ztabela, 2, rdKartoteka["email"].ToString() );
                    dalej = FunRapSys.TabWiersz("", 0, 100, 0, false, ztabela, e, gfx, dalej, lp++ );

                    FunRapSys.TabKolWart(ztabela, 1, "Strona www:");
                    FunRapSys.TabKolWart(ztabela, 2, rdKartoteka["www"].ToString() );
                    dalej = FunRapSys.TabWiersz("", 0, 100, 0, false, ztabela, e, gfx, dalej, lp++ );

                    // A spacer separates the record's own rows from the kon_ rows in the same
                    // two-column table.
                    dalej = FunRapSys.DrukujOdstep("Normal", e, dalej, lp++);
                    FunRapSys.TabKolWart(ztabela, 1, "Kontrahent");
                    FunRapSys.TabKolWart(ztabela, 2, rdKartoteka["kon_nazwa"].ToString() );
                    dalej = FunRapSys.TabWiersz("", 0, 100, 0, false, ztabela, e, gfx, dalej, lp++);

                    FunRapSys.TabKolWart(ztabela, 1, "Adres kontrahenta");
                    FunRapSys.TabKolWart(ztabela, 2, rdKartoteka["kon_adres"].ToString() );
                    dalej = FunRapSys.TabWiersz("", 0, 100, 0, false, ztabela, e, gfx, dalej, lp++ );

                    FunRapSys.TabKolWart(ztabela, 1, "Telefon");
                    FunRapSys.TabKolWart(ztabela, 2, rdKartoteka["kon_telefon"].ToString() );
                    dalej = FunRapSys.TabWiersz("", 0, 100, 0, false, ztabela, e, gfx, dalej, lp++ );

                    FunRapSys.TabKolWart(ztabela, 1, "Grupa");
                    FunRapSys.TabKolWart(ztabela, 2, rdKartoteka["grupa"].ToString() );
                    dalej = FunRapSys.TabWiersz("", 0, 100, 0, false, ztabela, e, gfx, dalej, lp++ );

                    FunRapSys.TabKolWart(ztabela, 1, "Uwagi:");
                    FunRapSys.TabKolWart(ztabela, 2, rdKartoteka["uwagi"].ToString());
                    dalej = FunRapSys.TabWiersz("", 0, 100, 0, false, ztabela, e, gfx, dalej, lp++ );

                    // drukuj podpis wystawcy dokumentu, uzytkownika potwierdzającego odbiór/przejecie dokumentu
                    dalej = DrukujElement("podpis", grid, e, gfx, dalej, ref lp);
                }
            }

            return !dalej;
        }


        /// <summary>
        /// Prints one image attachment. The incoming reader only has to yield a row, and its
        /// content is not used. rdKartoteka is then replaced by a query for record parrap.dok_id.
        /// parrap.rej_nrod holds the file id: a positive id loads the image from the database, and
        /// otherwise parrap.rej_nrdo is used as a file path. With no incoming row, a "Brak danych"
        /// message is printed and false is returned.
        /// </summary>
        private static bool RaportGrafika(string par_szablon, int par_strona, DataGridView grid,
                                        PrintPageEventArgs e, XGraphics gfx,
                                        ParametryRaportu parrap, OleDbDataReader rdKartoteka)
        {
            bool dalej = true;
            int lp = 1;

            if ( rdKartoteka.Read() )
            {
                // The implicit inner joins mean a record without its register or document type
                // yields no row. In that case nothing below is printed and false is returned.
                string sqry = "SELECT r.nazwa As rej_nazwa, sd.nazwa As dok_nazwa, d.* FROM for_dokumenty d, for_rejestry r, slo_dokumenty sd WHERE d.rej_id = r.rej_id And d.dok_id = sd.dok_id And d.for_id = " + parrap.dok_id.ToString();
                rdKartoteka = FunBaza.ExecuteReader(sqry);
                if ( rdKartoteka.Read() )
                {
                    if (FunRapSys.ParametrOdczyt("rejestr", grid) == "Tak")
                    {
                        DateTime wdata = (DateTime)rdKartoteka["rej_data"];
                        string tresc = "Rejestr: " + rdKartoteka["rej_nazwa"].ToString() + ", Lp. rejestru: " + rdKartoteka["rej_numer"].ToString() + ", Data rejestracji: " + wdata.ToShortDateString();
                        dalej = FunRapSys.DrukujText("Normal", 0, 100, 0, tresc, e, gfx, dalej, lp++);
                    }
                    string tyt = "";
                    // If "nazwa" is not "Tak", neither the report title nor a caption is printed.
                    // tyt stays empty, and DrukujGrafike receives "" as its caption.
                    if (FunRapSys.ParametrOdczyt("nazwa", grid) == "Tak")
                    {
                        dalej = FunRapSys.DrukujText("Tytul0", 0, 100, 0, parrap.raptytul, e, gfx, dalej, 0);
                        tyt = "Załącznik dokumentu: " + rdKartoteka["dok_nazwa"].ToString() + "   Nr " + rdKartoteka["dok_numer"].ToString();
                    }

                    int skaluj = 0;
                    if (FunRapSys.ParametrOdczyt("skala", grid) == "Tak") skaluj = -1;

                    // Convert.ToInt64 parses the stored value: "42" gives file id 42, and "0"
                    // selects the file-path branch.
                    long plikid = System.Convert.ToInt64(parrap.rej_nrod);

                    if ( plikid > 0 )
                    {
                        Stream pt = FunBaza.DokPlikFromDatabase(plikid);
                        // A null stream from DokPlikFromDatabase prints nothing and leaves the
                        // flag unchanged.
                        if (pt != null)
                        {
                            System.Drawing.Image img = System.Drawing.Image.FromStream(pt);
                            dalej = FunRapSys.DrukujGrafike("Tytul1", tyt, 0, 100, skaluj, img, e, gfx, dalej, ref lp);
                            img.Dispose();
                            pt.Close();
                            pt.Dispose();
                        }
                    }
                    else
                    {
                        // Image.FromFile keeps the file open until the image is disposed, which
                        // happens right after printing.
                        System.Drawing.Image img = System.Drawing.Image.FromFile(parrap.rej_nrdo);
                        dalej = FunRapSys.DrukujGrafike("Tytul1", tyt, 0, 100, skaluj, img, e, gfx, dalej, ref lp);
                        img.Dispose();
                    }
                }

            }
            else
            {
                // The message is printed, but the result is false whatever DrukujText returned.
                dalej = FunRapSys.DrukujText("Text", 0, 100, 0, "Brak danych. Raport nie może zostać utworzony.", e, gfx, dalej, lp++);
                return false;
            }

            return !dalej;
        }


        /// <summary>
        /// A list report over for_dokumenty rows. It prints the title, the tree path, a spacer and
        /// a filter line, then one table whose columns depend on par_szablon, then a signature
        /// line. The rows come from rdKartoteka, which the caller opens and positions. A template
        /// key not listed here leaves the column list empty.
        /// </summary>
        private static bool RaportKartoteka(string par_szablon, int par_strona, DataGridView grid,
                                        PrintPageEventArgs e, XGraphics gfx,
                                        ParametryRaportu parrap, OleDbDataReader rdKartoteka, string paropisfiltr)
        {
            bool dalej = true;
            int lp = 1;
            dalej = FunRapSys.DrukujText("Tytul0", 0, 100, 0, parrap.raptytul, e, gfx, dalej, 0);
            // The converted path is written back to parrap.kartreepath. "A\B" becomes "A / B" on
            // the first page, and later pages find no backslash left to change.
            parrap.kartreepath = parrap.kartreepath.Replace("\\", " / ");
            dalej = FunRapSys.DrukujText("Tytul1", 0, 100, 0, parrap.kartreepath, e, gfx, dalej, 0);
            dalej = FunRapSys.DrukujOdstep("Odstep", e, dalej, 0);
            // The filter line is "Filtr: ", then parrap.rapfiltr, a space, and the description the
            // caller passes in paropisfiltr.
            dalej = FunRapSys.DrukujText("Normal", 0, 100, 0, "Filtr: " + parrap.rapfiltr + " " + paropisfiltr, e, gfx, dalej, lp++);

            // tabela raportu

            List<FunRapSys.Kolumna> ztabela = new List<FunRapSys.Kolumna>();

            // Each TabKolAdd call gives a heading, a width ("0", a plain number or a percentage),
            // field names and types. Within one column, the heading, field and type strings use
            // the same '|' and ';' layout. Changing the fields without matching the types breaks
            // that correspondence.
            if ( par_szablon == "Kartoteka1" )
            {
                // The Lp column is added only when parrap.rej_docs is non-empty. Its fields
                // #liczlp and #pusta are WyliczPole cases: the first numbers rows from
                // ParProg.Liczrek, and the second is always blank.
                if ( parrap.rej_docs.Length > 0 ) FunRapSys.TabKolAdd(ztabela, "Lp.", "0", "#liczlp|#pusta", "liczba|liczba");
                FunRapSys.TabKolAdd(ztabela, "Rejestr|Dokum.", "0", "r__symbol|sd__symbol", "text|text");
                FunRapSys.TabKolAdd(ztabela, "Lp. rejestru|Nr dokumentu", "160", "rej_numer|dok_numer", "text|text");
                FunRapSys.TabKolAdd(ztabela, "Data rej.|Data dok.", "0", "rej_data|dok_data", "data|data");
                FunRapSys.TabKolAdd(ztabela, "Treść dokumentu (pole 1, pole 2)|(pole 3, pole 4, pole 5)", "100%", "dok_pole1;dok_pole2|dok_pole3;dok_pole4;dok_pole5", "text;text|text;text;text");
            }
            else if ( par_szablon == "Kartoteka2" )
            {
                if ( parrap.rej_docs.Length > 0 ) FunRapSys.TabKolAdd(ztabela, "Lp.", "0", "#liczlp|#pusta", "liczba|liczba");
                FunRapSys.TabKolAdd(ztabela, "Rejestr|Dokum.", "0", "r__symbol|sd__symbol", "text|text");
                FunRapSys.TabKolAdd(ztabela, "Lp. rejestru|Nr dokumentu", "160", "rej_numer|dok_numer", "text|text");
                FunRapSys.TabKolAdd(ztabela, "Data rej.|Data dok.", "0", "rej_data|dok_data", "data|data");
                FunRapSys.TabKolAdd(ztabela, "Treść dokumentu", "100%", "dok_pole1|dok_pole2|dok_pole3|dok_pole4|dok_pole5", "text|text|text|text|text");
            }
            else if ( par_szablon == "Kartoteka3" )
            {
                if ( parrap.rej_docs.Length > 0 ) FunRapSys.TabKolAdd(ztabela, "Lp.", "0", "#liczlp|#pusta", "liczba|liczba");
                FunRapSys.TabKolAdd(ztabela, "Rejestr", "0", "r__symbol", "text");
                FunRapSys.TabKolAdd(ztabela, "Lp. rejestru", "110", "rej_numer", "text");
                FunRapSys.TabKolAdd(ztabela, "Data\r\nrejestracji", "0", "rej_data", "data");
                FunRapSys.TabKolAdd(ztabela, "Dok.", "60", "sd__symbol", "text");
                FunRapSys.TabKolAdd(ztabela, "Nr dokumentu", "120", "dok_numer", "text");
                FunRapSys.TabKolAdd(ztabela, "Data\r\ndokumentu", "0", "dok_data", "data");
                FunRapSys.TabKolAdd(ztabela, "Treść dokumentu", "100%", "dok_pole1;dok_pole2;dok_pole3", "text;text;text");
            }
            else if ( par_szablon == "Kartoteka4" )
            {
                if ( parrap.rej_docs.Length > 0 ) FunRapSys.TabKolAdd(ztabela, "Lp.", "0", "#liczlp|#pusta", "liczba|liczba");
                FunRapSys.TabKolAdd(ztabela, "Lp. rejestru", "110", "rej_numer", "text");
                FunRapSys.TabKolAdd(ztabela, "Dok.", "60", "sd__symbol", "text");
                FunRapSys.TabKolAdd(ztabela, "Nr dokumentu", "120", "dok_numer", "text");
                FunRapSys.TabKolAdd(ztabela, "Data\r\ndokumentu", "0", "dok_data", "data");
                FunRapSys.TabKolAdd(ztabela, "Treść dokumentu", "100%", "dok_pole1;dok_pole2;dok_pole3;dok_pole4;dok_pole5", "text;text;text;text;text");
            }

            else if ( par_szablon == "Kartoteka5" )
            {
                if ( parrap.rej_docs.Length > 0 ) FunRapSys.TabKolAdd(ztabela, "Lp.", "0", "#liczlp|#pusta", "liczba|liczba");
                FunRapSys.TabKolAdd(ztabela, "Rejestr|Dokum.", "0", "r__symbol|sd__symbol", "text|text");
                FunRapSys.TabKolAdd(ztabela, "Lp. rejestru|Nr dokumentu", "150", "rej_numer|dok_numer", "text|text");
                FunRapSys.TabKolAdd(ztabela, "Data rej.|Data dok.", "0", "rej_data|dok_data", "data|data");
                FunRapSys.TabKolAdd(ztabela, "Treść dokumentu", "100%", "dok_pole1;dok_pole2|dok_pole3;dok_pole4;dok_pole5", "text;text|text;text;text");
                // Kartoteka5 adds four 45-wide symbol columns, u0 to u3, after the content column.
                FunRapSys.TabKolAdd(ztabela, "Wpr.", "45", "u0__symbol", "text");
                FunRapSys.TabKolAdd(ztabela, "Od", "45", "u1__symbol", "text");
                FunRapSys.TabKolAdd(ztabela, "Ma", "45", "u2__symbol", "text");
                FunRapSys.TabKolAdd(ztabela, "Do", "45", "u3__symbol", "text");
            }

            // lp goes in by ref and comes back advanced, so the signature line continues from
            // where the table ended. The numeric argument before ref lp is 0 here; RaportStatDokum
            // is the routine that passes a count there.
            dalej = FunRapSys.DrukujRapTabele(0, 100, 0, ztabela, e, gfx, dalej, rdKartoteka, 0, ref lp);

            // drukuj podpis wystawcy dokumentu, uzytkownika potwierdzającego odbiór/przejecie dokumentu
            dalej = DrukujElement("podpis", grid, e, gfx, dalej, ref lp);

            return !dalej;
        }

        /// <summary>
        /// Works like RaportKartoteka, but for the field-value view. The path in parrap.kartreepath
        /// is converted but not printed. Rows come from rdKartoteka.
        /// </summary>
        private static bool RaportPola(string par_szablon, int par_strona, DataGridView grid,
                                        PrintPageEventArgs e, XGraphics gfx,
                                        ParametryRaportu parrap, OleDbDataReader rdKartoteka, string paropisfiltr)
        {
            bool dalej = true;
            int lp = 1;
            dalej = FunRapSys.DrukujText("Tytul0", 0, 100, 0, parrap.raptytul, e, gfx, dalej, 0);
            parrap.kartreepath = parrap.kartreepath.Replace("\\", " / ");
            dalej = FunRapSys.DrukujOdstep("Odstep", e, dalej, 0);
            dalej = FunRapSys.DrukujText("Normal", 0, 100, 0, "Filtr: " + parrap.rapfiltr + " " + paropisfiltr, e, gfx, dalej, lp++);

            // tabela raportu

            List<FunRapSys.Kolumna> ztabela = new List<FunRapSys.Kolumna>();

            // Pola1 shows the document columns, Pola2 the register columns, and Pola3 both as '|'
            // pairs. Each layout ends with the field name, the value and the entering user's
            // symbol.
            if ( par_szablon == "Pola1" )
            {
                FunRapSys.TabKolAdd(ztabela, "Dokum.", "0", "sd__symbol", "text|text");
                FunRapSys.TabKolAdd(ztabela, "Nr dokumentu", "160", "dok_numer", "text");
                FunRapSys.TabKolAdd(ztabela, "Data dok.", "0", "dok_data", "data");
                FunRapSys.TabKolAdd(ztabela, "Nazwa pola", "60%", "p__nazwa", "text");
                FunRapSys.TabKolAdd(ztabela, "Wartość pola", "40%", "wartosc", "text");
                FunRapSys.TabKolAdd(ztabela, "Wpr.", "0", "u0__symbol", "text");
            }
            if ( par_szablon == "Pola2" )
            {
                FunRapSys.TabKolAdd(ztabela, "Rejestr", "0", "r__symbol", "text|text");
                FunRapSys.TabKolAdd(ztabela, "Lp. rejestru", "160", "rej_numer", "text");
                FunRapSys.TabKolAdd(ztabela, "Data rej.", "0", "rej_data", "data");
                FunRapSys.TabKolAdd(ztabela, "Nazwa pola", "60%", "p__nazwa", "text");
                FunRapSys.TabKolAdd(ztabela, "Wartość pola", "40%", "wartosc", "text");
                FunRapSys.TabKolAdd(ztabela, "Wpr.", "0", "u0__symbol", "text");
            }
            else if ( par_szablon == "Pola3" )
            {
                FunRapSys.TabKolAdd(ztabela, "Rejestr|Dokum.", "0", "r__symbol|sd__symbol", "text|text");
                FunRapSys.TabKolAdd(ztabela, "Lp. rejestru|Nr dokumentu", "160", "rej_numer|dok_numer", "text|text");
                FunRapSys.TabKolAdd(ztabela, "Data rej.|Data dok.", "0", "rej_data|dok_data", "data|data");
                FunRapSys.TabKolAdd(ztabela, "Nazwa pola|Wartość pola", "100%", "p__nazwa|wartosc", "text|text");
                FunRapSys.TabKolAdd(ztabela, "Wpr.", "0", "u0__symbol", "text");
            }


            dalej = FunRapSys.DrukujRapTabele(0, 100, 0, ztabela, e, gfx, dalej, rdKartoteka, 0, ref lp);

            // drukuj podpis wystawcy dokumentu, uzytkownika potwierdzającego odbiór/przejecie dokumentu
            dalej = DrukujElement("podpis", grid, e, gfx, dalej, ref lp);

            return !dalej;
        }


        /// <summary>
        /// Works like RaportPola, but for the circulation view. The caller's reader must provide
        /// data_ma, data_do, u3__nazwa, u4__nazwa and uwagi_ma along with the document columns.
        /// </summary>
        private static bool RaportObieg(string par_szablon, int par_strona, DataGridView grid,
                                        PrintPageEventArgs e, XGraphics gfx,
                                        ParametryRaportu parrap, OleDbDataReader rdKartoteka, string paropisfiltr)
        {
            bool dalej = true;
            int lp = 1;
            dalej = FunRapSys.DrukujText("Tytul0", 0, 100, 0, parrap.raptytul, e, gfx, dalej, 0);
            parrap.kartreepath = parrap.kartreepath.Replace("\\", " / ");
            dalej = FunRapSys.DrukujOdstep("Odstep", e, dalej, 0);
            dalej = FunRapSys.DrukujText("Normal", 0, 100, 0, "Filtr: " + parrap.rapfiltr + " " + paropisfiltr, e, gfx, dalej, lp++);

            // tabela raportu
            List<FunRapSys.Kolumna> ztabela = new List<FunRapSys.Kolumna>();

            // Obieg1 and Obieg2 differ only in their first column, data_ma or data_do; both list
            // u3__nazwa and uwagi_ma. Obieg3 pairs data_ma with data_do and u3__nazwa with
            // u4__nazwa.
            if ( par_szablon == "Obieg1" )
            {
                FunRapSys.TabKolAdd(ztabela, "Data przyjęcia", "0", "data_ma", "dataczas");
                FunRapSys.TabKolAdd(ztabela, "Dokum.", "0", "sd__symbol", "text|text");
                FunRapSys.TabKolAdd(ztabela, "Nr dokumentu", "160", "dok_numer", "text");
                FunRapSys.TabKolAdd(ztabela, "Data dok.", "0", "dok_data", "data");
                FunRapSys.TabKolAdd(ztabela, "Przyjęty przez", "50%", "u3__nazwa", "text");
                FunRapSys.TabKolAdd(ztabela, "Uwagi przekazującego", "50%", "uwagi_ma", "text");
            }
            if ( par_szablon == "Obieg2" )
            {
                FunRapSys.TabKolAdd(ztabela, "Data przekazania", "0", "data_do", "dataczas");
                FunRapSys.TabKolAdd(ztabela, "Dokum.", "0", "sd__symbol", "text|text");
                FunRapSys.TabKolAdd(ztabela, "Nr dokumentu", "160", "dok_numer", "text");
                FunRapSys.TabKolAdd(ztabela, "Data dok.", "0", "dok_data", "data");
                FunRapSys.TabKolAdd(ztabela, "Przyjęty przez", "50%", "u3__nazwa", "text");
                FunRapSys.TabKolAdd(ztabela, "Uwagi przekazującego", "50%", "uwagi_ma", "text");
            }
            else if ( par_szablon == "Obieg3" )
            {
                FunRapSys.TabKolAdd(ztabela, "Rejestr|Dokum.", "0", "r__symbol|sd__symbol", "text|text");
                FunRapSys.TabKolAdd(ztabela, "Lp. rejestru|Nr dokumentu", "160", "rej_numer|dok_numer", "text|text");
                FunRapSys.TabKolAdd(ztabela, "Data rej.|Data dok.", "0", "rej_data|dok_data", "data|data");
                FunRapSys.TabKolAdd(ztabela, "Data przyj.|Data przek.", "0", "data_ma|data_do", "dataczas|dataczas");
                FunRapSys.TabKolAdd(ztabela, "Przyjęty przez|Przekazany do", "50%", "u3__nazwa|u4__nazwa", "text|text");
                FunRapSys.TabKolAdd(ztabela, "Uwagi przekazującego", "50%", "uwagi_ma", "text");
            }


            dalej = FunRapSys.DrukujRapTabele(0, 100, 0, ztabela, e, gfx, dalej, rdKartoteka, 0, ref lp);

            // drukuj podpis wystawcy dokumentu, uzytkownika potwierdzającego odbiór/przejecie dokumentu
            dalej = DrukujElement("podpis", grid, e, gfx, dalej, ref lp);

            return !dalej;
        }

        /// <summary>
        /// Works like RaportPola, but for the attached-files view. The file name comes from
        /// p__nazwa, and the adding user from u3__symbol.
        /// </summary>
        private static bool RaportPliki(string par_szablon, int par_strona, DataGridView grid,
                                        PrintPageEventArgs e, XGraphics gfx,
                                        ParametryRaportu parrap, OleDbDataReader rdKartoteka, string paropisfiltr)
        {
            bool dalej = true;
            int lp = 1;
            dalej = FunRapSys.DrukujText("Tytul0", 0, 100, 0, parrap.raptytul, e, gfx, dalej, 0);
            parrap.kartreepath = parrap.kartreepath.Replace("\\", " / ");
            dalej = FunRapSys.DrukujOdstep("Odstep", e, dalej, 0);
            dalej = FunRapSys.DrukujText("Normal", 0, 100, 0, "Filtr: " + parrap.rapfiltr + " " + paropisfiltr, e, gfx, dalej, lp++);

            // tabela raportu

            List<FunRapSys.Kolumna> ztabela = new List<FunRapSys.Kolumna>();

            // Pliki1 and Pliki2 differ only in their first three columns: document data or
            // register data.
            if ( par_szablon == "Pliki1" )
            {
                FunRapSys.TabKolAdd(ztabela, "Dokum.", "0", "sd__symbol", "text|text");
                FunRapSys.TabKolAdd(ztabela, "Nr dokumentu", "160", "dok_numer", "text");
                FunRapSys.TabKolAdd(ztabela, "Data dok.", "0", "dok_data", "data");
                FunRapSys.TabKolAdd(ztabela, "Nazwa pliku", "100%", "p__nazwa", "text");
                FunRapSys.TabKolAdd(ztabela, "Typ pliku", "0", "typ", "text");
                FunRapSys.TabKolAdd(ztabela, "Dodał", "0", "u3__symbol", "text");
                FunRapSys.TabKolAdd(ztabela, "Data dodania", "0", "data", "data");
            }
            else if ( par_szablon == "Pliki2" )
            {
                FunRapSys.TabKolAdd(ztabela, "Rejestr", "0", "r__symbol", "text|text");
                FunRapSys.TabKolAdd(ztabela, "Lp. rejestru", "160", "rej_numer", "text");
                FunRapSys.TabKolAdd(ztabela, "Data rej.", "0", "rej_data", "data");
                FunRapSys.TabKolAdd(ztabela, "Nazwa pliku", "100%", "p__nazwa", "text");
                FunRapSys.TabKolAdd(ztabela, "Typ pliku", "0", "typ", "text");
                FunRapSys.TabKolAdd(ztabela, "Dodał", "0", "u3__symbol", "text");
                FunRapSys.TabKolAdd(ztabela, "Data dodania", "0", "data", "data");
            }
            else if ( par_szablon == "Pliki3" )
            {
                FunRapSys.TabKolAdd(ztabela, "Rejestr|Dokum.", "0", "r__symbol|sd__symbol", "text|text");
                FunRapSys.TabKolAdd(ztabela, "Lp. rejestru|Nr dokumentu", "160", "rej_numer|dok_numer", "text|text");
                FunRapSys.TabKolAdd(ztabela, "Data rej.|Data dok.", "0", "rej_data|dok_data", "data|data");
                // Pliki3 puts the name on one '|' part and type, user and date as ';' fields on
                // the other. The type string repeats that layout exactly, with "data" last.
                FunRapSys.TabKolAdd(ztabela, "Nazwa pliku|Typ pliku;Dodał;Data dodania", "100%", "p__nazwa|typ;u3__symbol;data", "text|text;text;data");
            }

            dalej = FunRapSys.DrukujRapTabele(0, 100, 0, ztabela, e, gfx, dalej, rdKartoteka, 0, ref lp);

            // drukuj podpis wystawcy dokumentu, uzytkownika potwierdzającego odbiór/przejecie dokumentu
            dalej = DrukujElement("podpis", grid, e, gfx, dalej, ref lp);

            return !dalej;
        }
        
        /// <summary>
        /// Works like RaportPola, but for decisions. The reader must provide booltak, akceptacja,
        /// u3__nazwa and o__data_do.
        /// </summary>
        private static bool RaportDecyzje(string par_szablon, int par_strona, DataGridView grid,
                                        PrintPageEventArgs e, XGraphics gfx,
                                        ParametryRaportu parrap, OleDbDataReader rdKartoteka, string paropisfiltr)
        {
            bool dalej = true;
            int lp = 1;
            dalej = FunRapSys.DrukujText("Tytul0", 0, 100, 0, parrap.raptytul, e, gfx, dalej, 0);
            parrap.kartreepath = parrap.kartreepath.Replace("\\", " / ");
            dalej = FunRapSys.DrukujOdstep("Odstep", e, dalej, 0);
            dalej = FunRapSys.DrukujText("Normal", 0, 100, 0, "Filtr: " + parrap.rapfiltr + " " + paropisfiltr, e, gfx, dalej, lp++);

            // tabela raportu

            List<FunRapSys.Kolumna> ztabela = new List<FunRapSys.Kolumna>();

            // Decyzje1 and Decyzje2 give 32%, 48% and 20% to user, text and result. booltak is
            // printed as text, and o__data_do with type "dataczas".
            if ( par_szablon == "Decyzje1" )
            {
                FunRapSys.TabKolAdd(ztabela, "Dokum.", "0", "sd__symbol", "text|text");
                FunRapSys.TabKolAdd(ztabela, "Nr dokumentu", "160", "dok_numer", "text");
                FunRapSys.TabKolAdd(ztabela, "Data dok.", "0", "dok_data", "data");
                FunRapSys.TabKolAdd(ztabela, "Decyzje wydał", "32%", "u3__nazwa", "text");
                FunRapSys.TabKolAdd(ztabela, "Treść decyzji", "48%", "akceptacja", "text");
                FunRapSys.TabKolAdd(ztabela, "Decyzja", "20%", "booltak", "text");
                FunRapSys.TabKolAdd(ztabela, "Data wydania", "0", "o__data_do", "dataczas");
            }
            if ( par_szablon == "Decyzje2" )
            {
                FunRapSys.TabKolAdd(ztabela, "Rejestr", "0", "r__symbol", "text|text");
                FunRapSys.TabKolAdd(ztabela, "Lp. rejestru", "160", "rej_numer", "text");
                FunRapSys.TabKolAdd(ztabela, "Data rej.", "0", "rej_data", "data");
                FunRapSys.TabKolAdd(ztabela, "Decyzje wydał", "32%", "u3__nazwa", "text");
                FunRapSys.TabKolAdd(ztabela, "Treść decyzji", "48%", "akceptacja", "text");
                FunRapSys.TabKolAdd(ztabela, "Decyzja", "20%", "booltak", "text");
                FunRapSys.TabKolAdd(ztabela, "Data wydania", "0", "o__data_do", "dataczas");
            }
            else if ( par_szablon == "Decyzje3" )
            {
                FunRapSys.TabKolAdd(ztabela, "Rejestr|Dokum.", "0", "r__symbol|sd__symbol", "text|text");
                FunRapSys.TabKolAdd(ztabela, "Lp. rejestru|Nr dokumentu", "160", "rej_numer|dok_numer", "text|text");
                FunRapSys.TabKolAdd(ztabela, "Data rej.|Data dok.", "0", "rej_data|dok_data", "data|data");
                // Here the decision text shares a column with the user and date as a '|' part, and
                // the result column shrinks to width "0".
                FunRapSys.TabKolAdd(ztabela, "Treść decyzji|Decyzje wydał;Data wydania", "100%", "akceptacja|u3__nazwa;o__data_do", "text|text;dataczas");
                FunRapSys.TabKolAdd(ztabela, "Decyzja", "0", "booltak", "text");
            }

            dalej = FunRapSys.DrukujRapTabele(0, 100, 0, ztabela, e, gfx, dalej, rdKartoteka, 0, ref lp);

            // drukuj podpis wystawcy dokumentu, uzytkownika potwierdzającego odbiór/przejecie dokumentu
            dalej = DrukujElement("podpis", grid, e, gfx, dalej, ref lp);

            return !dalej;
        }
        /// <summary>
        /// A list of slo_kontrahenci rows, with the tree path and filter line as in
        /// RaportKartoteka. Kartoteka1 and Kartoteka2 are the keys SzablonyUstaw offers for
        /// karSWKON and rapSWKON.
        /// </summary>
        private static bool RaportKontrahenci(string par_szablon, int par_strona, DataGridView grid,
                                        PrintPageEventArgs e, XGraphics gfx,
                                        ParametryRaportu parrap, OleDbDataReader rdKartoteka, string paropisfiltr)
        {
            bool dalej = true;
            int lp = 1;
            dalej = FunRapSys.DrukujText("Tytul0", 0, 100, 0, parrap.raptytul, e, gfx, dalej, 0);
            parrap.kartreepath = parrap.kartreepath.Replace("\\", " / ");
            dalej = FunRapSys.DrukujText("Tytul1", 0, 100, 0, parrap.kartreepath, e, gfx, dalej, 0);
            dalej = FunRapSys.DrukujOdstep("Odstep", e, dalej, 0);
            dalej = FunRapSys.DrukujText("Normal", 0, 100, 0, "Filtr: " + parrap.rapfiltr + " " + paropisfiltr, e, gfx, dalej, lp++);

            // tabela raportu

            List<FunRapSys.Kolumna> ztabela = new List<FunRapSys.Kolumna>();

            if ( par_szablon == "Kartoteka1" )
            {
                FunRapSys.TabKolAdd(ztabela, "Numer|Grupa", "90", "kon_id|g__nazwa", "text|text");
                // '+' joins kodpocz, miejscowosc and ulica in the address part, and the type
                // string has the same '+' shape.
                FunRapSys.TabKolAdd(ztabela, "Nazwa|Adres kontrahenta", "60%", "s__nazwa|kodpocz+miejscowosc+ulica", "text|text+text+text");
                FunRapSys.TabKolAdd(ztabela, "Telefon|E-mail|Strona www", "40%", "telefon|email|www", "text|text|text");
            }
            else if ( par_szablon == "Kartoteka2" )
            {
                FunRapSys.TabKolAdd(ztabela, "Numer|Grupa", "90", "kon_id|g__nazwa", "text|text");
                FunRapSys.TabKolAdd(ztabela, "Nazwa|Adres kontrahenta", "40%", "s__nazwa|kodpocz+miejscowosc+ulica", "text|text+text+text");
                FunRapSys.TabKolAdd(ztabela, "Telefon|E-mail|Strona www", "30%", "telefon|email|www", "text|text|text");
                FunRapSys.TabKolAdd(ztabela, "Uwagi", "30%", "uwagi", "text");
            }

            dalej = FunRapSys.DrukujRapTabele(0, 100, 0, ztabela, e, gfx, dalej, rdKartoteka, 0, ref lp);

            // drukuj podpis wystawcy dokumentu, uzytkownika potwierdzającego odbiór/przejecie dokumentu
            dalej = DrukujElement("podpis", grid, e, gfx, dalej, ref lp);

            return !dalej;
        }

        /// <summary>
        /// A list of slo_przedstawiciele rows, laid out the same way. The reader must provide
        /// s__telefon and the kon_ columns.
        /// </summary>
        private static bool RaportPrzedstawiciele(string par_szablon, int par_strona, DataGridView grid,
                                        PrintPageEventArgs e, XGraphics gfx,
                                        ParametryRaportu parrap, OleDbDataReader rdKartoteka, string paropisfiltr)
        {
            bool dalej = true;
            int lp = 1;
            dalej = FunRapSys.DrukujText("Tytul0", 0, 100, 0, parrap.raptytul, e, gfx, dalej, 0);
            parrap.kartreepath = parrap.kartreepath.Replace("\\", " / ");
            dalej = FunRapSys.DrukujText("Tytul1", 0, 100, 0, parrap.kartreepath, e, gfx, dalej, 0);
            dalej = FunRapSys.DrukujOdstep("Odstep", e, dalej, 0);
            dalej = FunRapSys.DrukujText("Normal", 0, 100, 0, "Filtr: " + parrap.rapfiltr + " " + paropisfiltr, e, gfx, dalej, lp++);

            // tabela raportu

            List<FunRapSys.Kolumna> ztabela = new List<FunRapSys.Kolumna>();

            if ( par_szablon == "Kartoteka1" )
            {
                FunRapSys.TabKolAdd(ztabela, "Numer|Grupa", "120", "przed_id|g__nazwa", "text|text");
                FunRapSys.TabKolAdd(ztabela, "Imię i nazwisko (nazwa)|Miejsce urzędowania", "40%", "s__nazwa|miejsce", "text|text");
                FunRapSys.TabKolAdd(ztabela, "Telefon|E-mail, www", "60%", "s__telefon|email+www", "text|text+text");
            }
            else if ( par_szablon == "Kartoteka2" )
            {
                FunRapSys.TabKolAdd(ztabela, "Numer|Grupa", "120", "przed_id|g__nazwa", "text|text");
                FunRapSys.TabKolAdd(ztabela, "Imię i nazwisko|Siedziba", "25%", "s__nazwa|miejsce", "text|text");
                FunRapSys.TabKolAdd(ztabela, "Kontrahent|", "35%", "kon_nazwa|kon_adres", "text|text");
                // The heading "Kontrahent|" has an empty second part to match the two fields
                // kon_nazwa and kon_adres.
                FunRapSys.TabKolAdd(ztabela, "Kontakt-przedstawiciel|Kontakt-kontrahent", "40%", "s__telefon+email|kon_telefon", "text+text|text");
            }

            dalej = FunRapSys.DrukujRapTabele(0, 100, 0, ztabela, e, gfx, dalej, rdKartoteka, 0, ref lp);

            // drukuj podpis wystawcy dokumentu, uzytkownika potwierdzającego odbiór/przejecie dokumentu
            dalej = DrukujElement("podpis", grid, e, gfx, dalej, ref lp);

            return !dalej;
        }
        /// <summary>
        /// A two-column list of groups, used for both "Grupy rejestrów" and "Grupy dokumentów".
        /// par_szablon is not consulted, and there is no filter line or signature. The reader must
        /// provide grupa_id and nazwa.
        /// </summary>
        private static bool RaportGrupy(string par_szablon, int par_strona, DataGridView grid,
                                        PrintPageEventArgs e, XGraphics gfx,
                                        ParametryRaportu parrap, OleDbDataReader rdKartoteka)
        {
            bool dalej = true;

            int lp = 1;
            dalej = FunRapSys.DrukujText("Tytul0", 0, 100, 0, parrap.raptytul, e, gfx, dalej, 0);
            dalej = FunRapSys.DrukujOdstep("Tytul1", e, dalej, lp++);

            // tabela raportu

           List<FunRapSys.Kolumna> ztabela = new List<FunRapSys.Kolumna>();
           FunRapSys.TabKolAdd(ztabela, "Nr grupy", "0", "grupa_id", "liczba");
           FunRapSys.TabKolAdd(ztabela, "Nazwa grupy", "100%", "nazwa", "text");

           dalej = FunRapSys.DrukujRapTabele(0, 100, 0, ztabela, e, gfx, dalej, rdKartoteka, 0, ref lp);

            return !dalej;
        }
        /// <summary>
        /// A group list with a symbol column and a fixed subtitle. Its sort options come from the
        /// rapGRUUZYT branch of ParametryUstaw.
        /// </summary>
        private static bool RaportGruUzyt(string par_szablon, int par_strona, DataGridView grid,
                                        PrintPageEventArgs e, XGraphics gfx,
                                        ParametryRaportu parrap, OleDbDataReader rdKartoteka)
        {
            bool dalej = true;

            int lp = 1;
            dalej = FunRapSys.DrukujText("Tytul0", 0, 100, 0, parrap.raptytul, e, gfx, dalej, 0);
            dalej = FunRapSys.DrukujText("Tytul1", 0, 100, 0, "(komórki organizacyjne)", e, gfx, dalej, 0);
            dalej = FunRapSys.DrukujOdstep("Tytul1", e, dalej, lp++);

            // tabela raportu

           List<FunRapSys.Kolumna> ztabela = new List<FunRapSys.Kolumna>();
           FunRapSys.TabKolAdd(ztabela, "Nr grupy", "0", "grupa_id", "liczba");
           FunRapSys.TabKolAdd(ztabela, "Symbol", "0", "symbol", "center");
           FunRapSys.TabKolAdd(ztabela, "Nazwa grupy", "100%", "nazwa", "text");

           dalej = FunRapSys.DrukujRapTabele(0, 100, 0, ztabela, e, gfx, dalej, rdKartoteka, 0, ref lp);

            return !dalej;
        }


        private static bool RaportRejestry(string par_szablon, int par_strona, DataGridView grid,
                                        PrintPageEventArgs e, XGraphics gfx,
                                        ParametryRaportu parrap, OleDbDataReader rdKartoteka)
        {
            bool dalej = true;
            int lp = 1;
            dalej = FunRapSys.DrukujText("Tytul0", 0, 100, 0, parrap.raptytul, e, gfx, dalej, 0);
            if ( parrap.karkomenda.IndexOf("WHERE") > 0 )
            {
                dalej = FunRapSys.DrukujText("Tytul1", 0, 100, 0, "(widok wg uprawnień)", e, gfx, dalej, 0);
            }
            dalej = FunRapSys.DrukujOdstep("Tytul1", e, dalej, lp++);

            // tabela raportu

           List<FunRapSys.Kolumna> ztabela = new List<FunRapSys.Kolumna>();
           FunRapSys.TabKolAdd(ztabela, "Nr", "30", "rej_id", "liczba");
           FunRapSys.TabKolAdd(ztabela, "Grupa", "15%", "grupa_nazwa", "text");
           FunRapSys.TabKolAdd(ztabela, "Symb.", "0", "symbol", "center");
           FunRapSys.TabKolAdd(ztabela, "Nazwa rejestru", "20%", "nazwa", "text");
           FunRapSys.TabKolAdd(ztabela, "Dokumenty", "30%", "@dokumenty", "text");
           FunRapSys.TabKolAdd(ztabela, "Szablon numeru", "35%", "numer_szablon", "text");
           FunRapSys.TabKolAdd(ztabela, "Zer*", "0", "numer_zerowanie", "text");
           FunRapSys.TabKolAdd(ztabela, "Mod*", "0", "modyfikacja", "text");

           dalej = FunRapSys.DrukujRapTabele(0, 100, 0, ztabela, e, gfx, dalej, rdKartoteka, 0, ref lp);
           dalej = FunRapSys.DrukujOdstep("Maly", e, dalej, lp++);
           // The legend explains the codes shown in the numer_zerowanie and modyfikacja columns,
           // so it must follow any change to those codes.
           dalej = FunRapSys.DrukujText("Maly", 0, 100, 0, "* Zer - Zerowanie numeru: R - na początku roku, M - na początku miesiąca, N - nigdy", e, gfx, dalej, lp++);
           dalej = FunRapSys.DrukujText("Maly", 0, 100, 0, "* Mod - Sposób aktualizacji dokumentu, pierwsza liera: M - Modyfikacja danych, W - tworzenie wersji; druga litera: A - wyłącznie administatorzy, N - administratorzy i użytkownicy z uprawnieniami nadrzędnymi, W - wszyscy użytkownicy", e, gfx, dalej, lp++);

            return !dalej;
        }
        /// <summary>
        /// User list. The "(widok wg uprawnień)" subtitle follows the same "WHERE" test as
        /// RaportRejestry.
        /// </summary>
        private static bool RaportUsers(string par_szablon, int par_strona, DataGridView grid,
                                        PrintPageEventArgs e, XGraphics gfx,
                                        ParametryRaportu parrap, OleDbDataReader rdKartoteka)
        {
            bool dalej = true;
            int lp = 1;
            dalej = FunRapSys.DrukujText("Tytul0", 0, 100, 0, parrap.raptytul, e, gfx, dalej, 0);
            if ( parrap.karkomenda.IndexOf("WHERE") > 0 )
            {
                dalej = FunRapSys.DrukujText("Tytul1", 0, 100, 0, "(widok wg uprawnień)", e, gfx, dalej, 0);
            }
            dalej = FunRapSys.DrukujOdstep("Tytul1", e, dalej, lp++);

            // tabela raportu

           List<FunRapSys.Kolumna> ztabela = new List<FunRapSys.Kolumna>();
           FunRapSys.TabKolAdd(ztabela, "Nr", "30", "user_id", "liczba");
           // The Admin column uses the "takcenter" type.
           FunRapSys.TabKolAdd(ztabela, "Admin", "0", "Admin", "takcenter");
           FunRapSys.TabKolAdd(ztabela, "Grupa", "20%", "grupa_nazwa", "text");
           FunRapSys.TabKolAdd(ztabela, "Symb.", "0", "symbol", "center");
           FunRapSys.TabKolAdd(ztabela, "Login", "15%", "login", "text");
           FunRapSys.TabKolAdd(ztabela, "Nazwa użytkownika", "22%", "nazwa", "text");
           FunRapSys.TabKolAdd(ztabela, "Pokój nr", "15%", "pokoj_nr", "text");
           FunRapSys.TabKolAdd(ztabela, "Telefon", "28%", "telefon_wew", "text");

           dalej = FunRapSys.DrukujRapTabele(0, 100, 0, ztabela, e, gfx, dalej, rdKartoteka, 0, ref lp);

            return !dalej;
        }
        /// <summary>
        /// Document type list with no subtitle and no WHERE check.
        /// </summary>
        private static bool RaportDokumenty(string par_szablon, int par_strona, DataGridView grid,
                                        PrintPageEventArgs e, XGraphics gfx,
                                        ParametryRaportu parrap, OleDbDataReader rdKartoteka)
        {
            bool dalej = true;
            int lp = 1;
            dalej = FunRapSys.DrukujText("Tytul0", 0, 100, 0, parrap.raptytul, e, gfx, dalej, 0);
            dalej = FunRapSys.DrukujOdstep("Tytul1", e, dalej, lp++);

            // tabela raportu

           List<FunRapSys.Kolumna> ztabela = new List<FunRapSys.Kolumna>();
           FunRapSys.TabKolAdd(ztabela, "Nr", "30", "dok_id", "liczba");
           FunRapSys.TabKolAdd(ztabela, "Grupa", "30%", "grupa_nazwa", "text");
           FunRapSys.TabKolAdd(ztabela, "Symbol", "0", "symbol", "text");
           FunRapSys.TabKolAdd(ztabela, "Nazwa dokumentu", "70%", "nazwa", "text");
           
           dalej = FunRapSys.DrukujRapTabele(0, 100, 0, ztabela, e, gfx, dalej, rdKartoteka, 0, ref lp);

            return !dalej;
        }
        /// <summary>
        /// Per-document-type counts for today and yesterday, this and last week, month and year.
        /// Every '#stdok_' field is a WyliczPole case: a count query on for_dokumenty filtered by
        /// the row's dok_id. Each row therefore runs eight queries.
        /// </summary>
        private static bool RaportStatDokum(string par_szablon, int par_strona, DataGridView grid,
                                        PrintPageEventArgs e, XGraphics gfx,
                                        ParametryRaportu parrap, OleDbDataReader rdKartoteka)
        {
            bool dalej = true;
            int lp = 1;

            // This is the total number of slo_dokumenty rows, with 0 as the default. It goes into
            // DrukujRapTabele's count argument, the only non-zero value any routine here passes
            // there.
            int dok_liczba = FunBaza.ExecuteSelectInt("SELECT count(*) FROM slo_dokumenty", 0, -1);

            dalej = FunRapSys.DrukujText("Tytul0", 0, 100, 0, parrap.raptytul, e, gfx, dalej, 0);
            dalej = FunRapSys.DrukujText("Tytul1", 0, 100, 0, "Liczba dokumentów wprowadzonych", e, gfx, dalej, 0);
            if ( parrap.karkomenda.IndexOf("WHERE") > 0 )
            {
                dalej = FunRapSys.DrukujText("Tytul1", 0, 100, 0, "(widok wg uprawnień)", e, gfx, dalej, 0);
            }
            dalej = FunRapSys.DrukujOdstep("Tytul1", e, dalej, lp++);

            // tabela raportu

           List<FunRapSys.Kolumna> ztabela = new List<FunRapSys.Kolumna>();
           FunRapSys.TabKolAdd(ztabela, "Symbol", "0", "symbol", "text");
           FunRapSys.TabKolAdd(ztabela, "Nazwa dokumentu", "25%", "nazwa", "text");
           // Each column pairs the current period with the previous one as two '|' parts, both of
           // type "center".
           FunRapSys.TabKolAdd(ztabela, "Dzisiaj|Wczoraj", "14%", "#stdok_d|#stdok_d1", "center|center");
           FunRapSys.TabKolAdd(ztabela, "Obecny tydzień|Poprz. tydzień", "23%", "#stdok_t|#stdok_t1", "center|center");
           FunRapSys.TabKolAdd(ztabela, "Obecny miesiąc|Poprz. miesiąc", "23%", "#stdok_m|#stdok_m1", "center|center");
           FunRapSys.TabKolAdd(ztabela, "Obecny rok|Poprzedni rok", "20%", "#stdok_r|#stdok_r1", "center|center");

           dalej = FunRapSys.DrukujRapTabele(0, 100, 0, ztabela, e, gfx, dalej, rdKartoteka, dok_liczba, ref lp);

            return !dalej;
        }
        /// <summary>
        /// The same per-period counts, keyed by user: the '#stuser_' fields filter for_dokumenty by
        /// user_id_wpr equal to the row's user_id. DrukujRapTabele receives 0 in the count argument
        /// here.
        /// </summary>
        private static bool RaportStatUsers(string par_szablon, int par_strona, DataGridView grid,
                                        PrintPageEventArgs e, XGraphics gfx,
                                        ParametryRaportu parrap, OleDbDataReader rdKartoteka)
        {
            bool dalej = true;
            int lp = 1;

            FunBaza.ExecuteSelectInt("SELECT count(*) FROM db_users", 0, -1);

            dalej = FunRapSys.DrukujText("Tytul0", 0, 100, 0, parrap.raptytul, e, gfx, dalej, 0);
            dalej = FunRapSys.DrukujText("Tytul1", 0, 100, 0, "Liczba dokumentów wprowadzonych", e, gfx, dalej, 0);
            if ( parrap.karkomenda.IndexOf("WHERE") > 0 )
            {
                dalej = FunRapSys.DrukujText("Tytul1", 0, 100, 0, "(widok wg uprawnień)", e, gfx, dalej, 0);
            }
            dalej = FunRapSys.DrukujOdstep("Tytul1", e, dalej, lp++);

            // tabela raportu

           List<FunRapSys.Kolumna> ztabela = new List<FunRapSys.Kolumna>();
           FunRapSys.TabKolAdd(ztabela, "Symbol", "0", "symbol", "text");
           FunRapSys.TabKolAdd(ztabela, "Użytkownik", "25%", "nazwa", "text");
           // The field names start with "#stuse", which is the six-character prefix WyliczPole
           // tests to choose the user condition.
           FunRapSys.TabKolAdd(ztabela, "Dzisiaj|Wczoraj", "14%", "#stuser_d|#stuser_d1", "center|center");
           FunRapSys.TabKolAdd(ztabela, "Obecny tydzień|Poprz. tydzień", "23%", "#stuser_t|#stuser_t1", "center|center");
           FunRapSys.TabKolAdd(ztabela, "Obecny miesiąc|Poprz. miesiąc", "23%", "#stuser_m|#stuser_m1", "center|center");
           FunRapSys.TabKolAdd(ztabela, "Obecny rok|Poprzedni rok", "20%", "#stuser_r|#stuser_r1", "center|center");

           dalej = FunRapSys.DrukujRapTabele(0, 100, 0, ztabela, e, gfx, dalej, rdKartoteka, 0, ref lp);

            return !dalej;
        }

        /// <summary>
        /// Prints the signature line when the named parameter asks for one. It returns false at
        /// once if the flag is already false. Otherwise the flag comes back from DrukujPodpis, or
        /// unchanged when nothing is printed.
        /// </summary>
        private static bool DrukujElement(string par_parametr,
            DataGridView grid, PrintPageEventArgs e, XGraphics gfx, 
            bool par_dalej, ref int par_lp)
        {
            if ( par_dalej == false )  return false;

            string sq = FunRapSys.ParametrOdczyt(par_parametr, grid );
            // Only "podpis" is handled. An empty value or "(brak)" prints nothing. Both sides of &
            // are evaluated.
            if ( par_parametr == "podpis" && sq.Length > 0 & sq != "(brak)" )
            {
                List<string> podstaw = new List<string>();
                podstaw.Add(ParBaza.UserNazwa);

                List<string> tekstlst = new List<string>(sq.Split(','));
                // The value is split on commas. "Wystawił" gives one part: one signature in the
                // left 30 percent, with ParBaza.UserNazwa as its name. "Wystawił, Potwierdzam
                // odbiór" gives two parts, the second starting with a space: two signatures across
                // the full width, the second with an empty name, and lp is advanced after the
                // call. Three or more parts print nothing.
                if ( tekstlst.Count == 1 )
                {
                    par_dalej = FunRapSys.DrukujPodpis(0, 30, podstaw, tekstlst, e, gfx, par_dalej, par_lp);
                }
                else if ( tekstlst.Count == 2 )
                {
                    podstaw.Add("");
                    par_dalej = FunRapSys.DrukujPodpis(0, 100, podstaw, tekstlst, e, gfx, par_dalej, par_lp++);
                }
            }

            return par_dalej;
        }




        public static string RaportPole(string par_pole, string par_wartosc)
        {
            // An empty value returns "" before any query is built, so the IN () lists below never
            // come out empty from this path.
            if ( par_wartosc.Length == 0 )  return "";

            string xsqry;

            // dokumenty_ids
            if ( par_pole == "@users_ids" )
            {
                // The ids go straight into IN (...). Each user name is followed by "\r\n", so two
                // users give "A\r\nB\r\n", sorted by name.
                xsqry = "SELECT nazwa FROM db_users WHERE user_id in (" + par_wartosc + ") ORDER BY nazwa";
                OleDbDataReader rdumy =  FunBaza.ExecuteReader(xsqry);
                par_wartosc = "";
                while( rdumy.Read() )
                {
                    par_wartosc = par_wartosc + rdumy[0].ToString() + "\r\n";
                }
                rdumy.Close();
                rdumy.Dispose();
            }
            else if ( par_pole == "@dokumenty" )
            {
                // Each symbol is followed by ", ", trailing one included: two matches X and Y give
                // "X, Y, ". Ids with no slo_dokumenty row drop out.
                xsqry = "SELECT symbol FROM slo_dokumenty WHERE dok_id in (" + par_wartosc + ") ORDER BY symbol";
                OleDbDataReader rdumy =  FunBaza.ExecuteReader(xsqry);
                par_wartosc = "";
                while( rdumy.Read() )
                {
                    par_wartosc = par_wartosc + rdumy[0].ToString() + ", ";
                }
                rdumy.Close();
                rdumy.Dispose();
            }

            // For the two handled fields this holds the built text, which is empty when no id
            // matched. For other fields it holds the original value.
            return par_wartosc;
        }

        /// <summary>
        /// Computes '#' fields for one report row. #liczlp returns ParProg.Liczrek and then
        /// increments it. #pusta is always empty. The '#stdok_' and '#stuser_' fields run a count
        /// on for_dokumenty over one rej_data period. A count of "0" is returned as an empty
        /// string. Unknown names return "".
        /// </summary>
        public static string WyliczPole(string par_pole, OleDbDataReader rdpar)
        {
            string fun = "";

            string sqry = "";
            string fwhere = "";
            string fwhere1 = "";

            // The first six characters select the row filter: "#stdok" uses the row's dok_id, and
            // "#stuse" uses user_id_wpr equal to the row's user_id. The reader must expose that
            // column for the chosen prefix.
            if (par_pole.Substring(0, 6) == "#stdok" )
            {
                fwhere = " dok_id = " + rdpar["dok_id"].ToString() + " ";
            }
            if (par_pole.Substring(0, 6) == "#stuse" )
            {
                fwhere = " user_id_wpr = " + rdpar["user_id"].ToString() + " ";
            }

            // ParProg.Liczrek is shared static state. Each #liczlp read both returns and consumes
            // a number, so a row shows 1, the next 2, and so on, continuing from wherever the
            // counter stands.
            if ( par_pole == "#liczlp" )
            {
                fun = ParProg.Liczrek.ToString();
                ParProg.Liczrek ++;
            }
            else if ( par_pole == "#pusta" )
            {
                fun = "";
            }
            else if ( par_pole == "#stdok_d" | par_pole == "#stuser_d" )
            {
                // "Today" compares rej_data for equality with today's date at midnight, written in
                // the sortable "s" format (yyyy-MM-ddTHH:mm:ss). "Yesterday" does the same one day
                // back.
                fwhere1 = " And rej_data = '" + System.Convert.ToDateTime(System.DateTime.Today).ToString("s") + "'";
                sqry = "SELECT count(*) FROM for_dokumenty WHERE " + fwhere + fwhere1;
                fun = FunBaza.ExecuteSelectStr(sqry, "");
            }
            else if ( par_pole == "#stdok_d1" | par_pole == "#stuser_d1" )
            {
                DateTime funday = System.DateTime.Today;
                funday = funday.AddDays(-1);

                fwhere1 = " And rej_data = '" + System.Convert.ToDateTime(funday).ToString("s") + "'";
                sqry = "SELECT count(*) FROM for_dokumenty WHERE " + fwhere + fwhere1;
                fun = FunBaza.ExecuteSelectStr(sqry, "");
            }

            // start week:
            else if ( par_pole == "#stdok_t" | par_pole == "#stuser_t" )
            {
                DateTime startdate = System.DateTime.Today;
                // The loop walks back to Monday. On a Wednesday it steps back two days, and on a
                // Monday it does not move. The current week has no upper bound.
                while (startdate.DayOfWeek != DayOfWeek.Monday )
                {
                    startdate = startdate.AddDays(-1);
                }

                fwhere1 = " And rej_data >= '" + System.Convert.ToDateTime(startdate).ToString("s") + "'";
                sqry = "SELECT count(*) FROM for_dokumenty WHERE " + fwhere + fwhere1;
                fun = FunBaza.ExecuteSelectStr(sqry, "");
            }
            else if ( par_pole == "#stdok_t1" | par_pole == "#stuser_t1" )
            {
                DateTime startdate = System.DateTime.Today;
                while (startdate.DayOfWeek != DayOfWeek.Monday )
                {
                    startdate = startdate.AddDays(-1);
                }
                // The previous week runs from seven days before this week's Monday to the Sunday
                // before it, both ends inclusive.
                DateTime startdate7prev = startdate.AddDays(-7);
                DateTime enddate7prev = startdate.AddDays(-1);

                fwhere1 = " And rej_data >= '" + System.Convert.ToDateTime(startdate7prev).ToString("s") + "' And rej_data <= '" + System.Convert.ToDateTime(enddate7prev).ToString("s") + "'";
                sqry = "SELECT count(*) FROM for_dokumenty WHERE " + fwhere + fwhere1;
                fun = FunBaza.ExecuteSelectStr(sqry, "");
            }

            // start month:
            else if ( par_pole == "#stdok_m" | par_pole == "#stuser_m" )
            {
                // The current month starts on day 1 of today's month at midnight and has no upper
                // bound.
                DateTime startdate = new DateTime(System.DateTime.Today.Year, System.DateTime.Today.Month, 1);

                fwhere1 = " And rej_data >= '" + System.Convert.ToDateTime(startdate).ToString("s") + "'";
                sqry = "SELECT count(*) FROM for_dokumenty WHERE " + fwhere + fwhere1;
                fun = FunBaza.ExecuteSelectStr(sqry, "");
            }
            else if ( par_pole == "#stdok_m1" | par_pole == "#stuser_m1" )
            {
                // The previous month runs from day 1 of the month before to the day before day 1
                // of this month. AddMonths and AddDays handle year boundaries, so in January this
                // covers December of the prior year.
                DateTime startdatem1 = new DateTime(System.DateTime.Today.Year, System.DateTime.Today.Month, 1).AddMonths(-1);
                DateTime enddatem1 = new DateTime(System.DateTime.Today.Year, System.DateTime.Today.Month, 1).AddDays(-1);

                fwhere1 = " And rej_data >= '" + System.Convert.ToDateTime(startdatem1).ToString("s") + "' And rej_data <= '" + System.Convert.ToDateTime(enddatem1).ToString("s") + "'";
                sqry = "SELECT count(*) FROM for_dokumenty WHERE " + fwhere + fwhere1;
                fun = FunBaza.ExecuteSelectStr(sqry, "");
            }

            // start year:
            else if ( par_pole == "#stdok_r" | par_pole == "#stuser_r" )
            {
                DateTime startdate = new DateTime(System.DateTime.Today.Year, 1, 1);

                fwhere1 = " And rej_data >= '" + System.Convert.ToDateTime(startdate).ToString("s") + "'";
                sqry = "SELECT count(*) FROM for_dokumenty WHERE " + fwhere + fwhere1;
                fun = FunBaza.ExecuteSelectStr(sqry, "");
            }
            else if ( par_pole == "#stdok_r1" | par_pole == "#stuser_r1" )
            {
                // The previous year runs from the first day of last year to the day before the
                // first day of this year.
                DateTime startdater1 = new DateTime(System.DateTime.Today.Year, 1, 1).AddYears(-1);
                DateTime enddater1 = new DateTime(System.DateTime.Today.Year, 1, 1).AddDays(-1);

                fwhere1 = " And rej_data >= '" + System.Convert.ToDateTime(startdater1).ToString("s") + "' And rej_data <= '" + System.Convert.ToDateTime(enddater1).ToString("s") + "'";
                sqry = "SELECT count(*) FROM for_dokumenty WHERE " + fwhere + fwhere1;
                fun = FunBaza.ExecuteSelectStr(sqry, "");
            }

            // Zero counts are blanked so that statistics tables show empty cells instead of 0.
            if ( fun == "0" )
            {
                fun = "";
            }

            return fun;
        }


        /// <summary>
        /// Fills the parameter grid for parrap.karnazwa and raprodzaj. Each row has a name, a
        /// label, an input type, list options and a default. The printing, condition and sort code
        /// read these rows back by name.
        /// </summary>
        public static void ParametryUstaw(ParametryRaportu parrap, DataGridView grid )
        {
            // The grid's Tag records the pair it was built for. For "karFORMS" and "dokument" it
            // holds "karFORMSdokument". A repeated call with the same pair returns at once and
            // keeps any values the user has edited.
            if ( grid.Tag != null && grid.Tag.ToString() == parrap.karnazwa+parrap.raprodzaj ) return;

            grid.Rows.Clear();

            // An unrecognised karnazwa leaves the grid empty but still stamps Tag, so later calls
            // with that name also return early.
            if ( parrap.karnazwa == "karFORMS" | parrap.karnazwa == "rapFORMS" )
            {
                if ( parrap.raprodzaj == "dokument" )
                {
                    // dok_numerod and dok_numerdo take their defaults from parrap.rej_nrod and
                    // rej_nrdo. The other rows in this set switch the sections of RaportDokument
                    // by "Tak" or "Nie".
                    FunRapSys.ParamertDodaj(grid, parrap.rapnazwa, "dok_numerod", "Od lp rejestru", "Tekst[50]", "",  parrap.rej_nrod, "");
                    FunRapSys.ParamertDodaj(grid, parrap.rapnazwa, "dok_numerdo", "Do lp rejestru", "Tekst[50]", "",  parrap.rej_nrdo, "");
                    FunRapSys.ParamertDodaj(grid, parrap.rapnazwa, "rejestr", "Drukuj sygnaturę rejestru", "Tak/Nie", "",  "Tak", "");
                    FunRapSys.ParamertDodaj(grid, parrap.rapnazwa, "pola", "Drukuj treść dokumentu", "Tak/Nie", "",  "Tak", "");
                    FunRapSys.ParamertDodaj(grid, parrap.rapnazwa, "decyzje", "Drukuj tabelę decyzji", "Tak/Nie", "",  "Tak", "");
                    FunRapSys.ParamertDodaj(grid, parrap.rapnazwa, "obieg", "Drukuj tabelę obiegu", "Tak/Nie", "",  "Tak", "");
                    FunRapSys.ParamertDodaj(grid, parrap.rapnazwa, "zalaczniki", "Drukuj tabelę załączników", "Tak/Nie", "",  "Tak", "");
                    // The "podpis" options feed DrukujElement, which splits on commas. Every
                    // option here has at most one comma, giving one or two signatures.
                    FunRapSys.ParamertDodaj(grid, parrap.rapnazwa, "podpis", "Linia podpisu", "Lista", "(brak);Wystawił;Wystawił, Potwierdzam odbiór;Wystawił, Potwierdzam przyjęcie", "",  "");
                    FunRapSys.ParamertDodaj(grid, parrap.rapnazwa, "plikigraf", "Drukuj załączone grafiki", "Tak/Nie", "",  "Tak", "");
                    FunRapSys.ParamertDodaj(grid, parrap.rapnazwa, "skala", "Zachowaj proporcje grafiki", "Tak/Nie", "",  "Nie", "");
                }
                else if ( parrap.raprodzaj == "grafika" )
                {
                    FunRapSys.ParamertDodaj(grid, parrap.rapnazwa, "rejestr", "Drukuj sygnaturę rejestru", "Tak/Nie", "",  "Tak", "");
                    FunRapSys.ParamertDodaj(grid, parrap.rapnazwa, "nazwa", "Drukuj nazwę załącznika", "Tak/Nie", "",  "Tak", "");
                    FunRapSys.ParamertDodaj(grid, parrap.rapnazwa, "skala", "Zachowaj proporcje grafiki", "Tak/Nie", "",  "Nie", "");
                }
                else
                {
                    // Rows whose names start with '#' are named after result columns such as
                    // r__symbol and rej_numer, which also appear in the column specs of the list
                    // routines.
                    FunRapSys.ParamertDodaj(grid, parrap.rapnazwa, "#r__symbol", "Symbol rejestru", "Tekst[50]", "", "",  "");
                    FunRapSys.ParamertDodaj(grid, parrap.rapnazwa, "#rej_numer", "Lp. rejestru", "Tekst[50]", "", "",  "");
                    FunRapSys.ParamertDodaj(grid, parrap.rapnazwa, "#rej_data", "Data rejestracji", "Text[10]", "", "",  "");
                    FunRapSys.ParamertDodaj(grid, parrap.rapnazwa, "#sd__symbol", "Symbol dokumentu", "Tekst[10]", "", "",  "");
                    FunRapSys.ParamertDodaj(grid, parrap.rapnazwa, "#dok_numer", "Numer dokumentu", "Tekst[50]", "", "",  "");
                    FunRapSys.ParamertDodaj(grid, parrap.rapnazwa, "#dok_data", "Data dokumentu", "Data", "", "",  "");
                    FunRapSys.ParamertDodaj(grid, parrap.rapnazwa, "#dok_pole1", "Pole 1", "Tekst[50]", "", "",  "");
                    FunRapSys.ParamertDodaj(grid, parrap.rapnazwa, "#dok_pole2", "Pole 2", "Tekst[50]", "", "",  "");
                    FunRapSys.ParamertDodaj(grid, parrap.rapnazwa, "#dok_pole3", "Pole 3", "Tekst[50]", "", "",  "");
                    FunRapSys.ParamertDodaj(grid, parrap.rapnazwa, "#dok_pole4", "Pole 4", "Tekst[50]", "", "",  "");
                    FunRapSys.ParamertDodaj(grid, parrap.rapnazwa, "#dok_pole5", "Pole 5", "Tekst[50]", "", "",  "");
                    FunRapSys.ParamertDodaj(grid, parrap.rapnazwa, "#u0__symbol", "Wprowadził (symbol)", "Tekst[10]", "", "",  "");
                    FunRapSys.ParamertDodaj(grid, parrap.rapnazwa, "#u1__symbol", "Użytkownik Od (symbol)", "Tekst[10]", "", "",  "");
                    FunRapSys.ParamertDodaj(grid, parrap.rapnazwa, "#u2__symbol", "Użytkownik Ma (symbol)", "Tekst[10]", "", "",  "");
                    FunRapSys.ParamertDodaj(grid, parrap.rapnazwa, "#u3__symbol", "Użytkownik Do (symbol)", "Tekst[10]", "", "",  "");
                    if ( parrap.karnazwa == "rapFORMS" )
                    {
                        // The "order" options are matched by substring in DekodWarOrder. Renaming
                        // an option here changes the sort unless the tests there change too.
                        FunRapSys.ParamertDodaj(grid, parrap.rapnazwa, "order", "Sortuj wg", "Lista", "Lp. rejestru;Data dokumentu;Nazwa kontrahenta;Wprowadził;Posiada", "", "");
                        FunRapSys.ParamertDodaj(grid, parrap.rapnazwa, "kierunek", "Kierunek sortowania", "Lista", "rosnąco;malejąco", "", "");
                    }
                    FunRapSys.ParamertDodaj(grid, parrap.rapnazwa, "podpis", "Linia podpisu", "Lista", "(brak);Sporządził;Sporządził, Potwierdzam odbiór;Sporządził, Potwierdzam przyjęcie", "",  "");
                }
            }
            else if ( parrap.karnazwa == "karSWKON" )
            {
                if ( parrap.raprodzaj == "dokument" )
                {
                    FunRapSys.ParamertDodaj(grid, parrap.rapnazwa, "rejestr", "Drukuj sygnaturę rejestru", "Tak/Nie", "",  "Tak", "");
                    FunRapSys.ParamertDodaj(grid, parrap.rapnazwa, "przedstawiciele", "Drukuj przedstawicieli kontrahenta", "Tak/Nie", "",  "Tak", "");
                    FunRapSys.ParamertDodaj(grid, parrap.rapnazwa, "podpis", "Linia podpisu", "Lista", "(brak);Sporządził;Sporządził, Zatwierdził", "",  "");
                }
                else
                {
                    FunRapSys.ParamertDodaj(grid, parrap.rapnazwa, "#g__nazwa", "Nazwa grupy", "Tekst[50]", "", "",  "");
                    FunRapSys.ParamertDodaj(grid, parrap.rapnazwa, "#nip", "NIP kontrahenta", "Tekst[50]", "", "",  "");
                    FunRapSys.ParamertDodaj(grid, parrap.rapnazwa, "#s__nazwa", "Nazwa kontrahenta", "Tekst[50]", "", "",  "");
                    FunRapSys.ParamertDodaj(grid, parrap.rapnazwa, "#kodpocz", "Kod pocztowy", "Tekst[10]", "", "",  "");
                    FunRapSys.ParamertDodaj(grid, parrap.rapnazwa, "#miejscowosc", "Miejscowość", "Tekst[50]", "", "",  "");
                    FunRapSys.ParamertDodaj(grid, parrap.rapnazwa, "#ulica", "Ulica, nr domu", "Tekst[50]", "", "",  "");
                    FunRapSys.ParamertDodaj(grid, parrap.rapnazwa, "#telefon", "Telefon", "Tekst[50]", "", "",  "");
                    FunRapSys.ParamertDodaj(grid, parrap.rapnazwa, "#fax", "Fax", "Tekst[50]", "", "",  "");
                    FunRapSys.ParamertDodaj(grid, parrap.rapnazwa, "#email", "E-mail", "Tekst[50]", "", "",  "");
                    FunRapSys.ParamertDodaj(grid, parrap.rapnazwa, "#www", "Adres www", "Tekst[50]", "", "",  "");
                    FunRapSys.ParamertDodaj(grid, parrap.rapnazwa, "#uwagi", "Uwagi", "Tekst[50]", "", "",  "");
                }
            }
            else if ( parrap.karnazwa == "karSWPRZ" )
            {
                if ( parrap.raprodzaj == "dokument" )
                {
                    FunRapSys.ParamertDodaj(grid, parrap.rapnazwa, "rejestr", "Drukuj sygnaturę rejestru", "Tak/Nie", "",  "Tak", "");
                    FunRapSys.ParamertDodaj(grid, parrap.rapnazwa, "kontakty", "Drukuj kontakty z kontrahentem", "Tak/Nie", "",  "Tak", "");
                    FunRapSys.ParamertDodaj(grid, parrap.rapnazwa, "podpis", "Linia podpisu", "Lista", "(brak);Sporządził;Sporządził, Zatwierdził", "",  "");
                }
                else
                {
                    FunRapSys.ParamertDodaj(grid, parrap.rapnazwa, "#g__nazwa", "Nazwa grupy", "Tekst[50]", "", "",  "");
                    FunRapSys.ParamertDodaj(grid, parrap.rapnazwa, "#stanowisko", "Tytuł/Stanowisko", "Tekst[50]", "", "",  "");
                    FunRapSys.ParamertDodaj(grid, parrap.rapnazwa, "#s__nazwa", "Imię, nazwisko (nazwa)", "Tekst[50]", "", "",  "");
                    FunRapSys.ParamertDodaj(grid, parrap.rapnazwa, "#telefon", "Telefon", "Tekst[50]", "", "",  "");
                    FunRapSys.ParamertDodaj(grid, parrap.rapnazwa, "#email", "E-mail", "Tekst[50]", "", "",  "");
                    FunRapSys.ParamertDodaj(grid, parrap.rapnazwa, "#www", "Strona www", "Tekst[50]", "", "",  "");
                    FunRapSys.ParamertDodaj(grid, parrap.rapnazwa, "#miejsce", "Miejsce urzędowania", "Tekst[50]", "", "",  "");
                    FunRapSys.ParamertDodaj(grid, parrap.rapnazwa, "#kon_nazwa", "Nazwa kontrahenta", "Tekst[50]", "", "",  "");
                    FunRapSys.ParamertDodaj(grid, parrap.rapnazwa, "#kon_adres", "Adres kontrahenta", "Tekst[50]", "", "",  "");
                    FunRapSys.ParamertDodaj(grid, parrap.rapnazwa, "#kon_telefon", "Telefon kontrahenta", "Tekst[50]", "", "",  "");
                    FunRapSys.ParamertDodaj(grid, parrap.rapnazwa, "#uwagi", "Uwagi", "Tekst[50]", "", "",  "");
                }
            }
           else if ( parrap.karnazwa == "rapGRUPA" )
            {
                // Each sort list must contain the substrings that DekodWarOrder tests for this
                // report name. "Numer grupy" and "Nazwa grupy" match the group branch there.
                FunRapSys.ParamertDodaj(grid, parrap.rapnazwa, "order", "Sortuj wg", "Lista", "Numer grupy;Nazwa grupy", "", "");
                FunRapSys.ParamertDodaj(grid, parrap.rapnazwa, "kierunek", "Kierunek sortowania", "Lista", "rosnąco;malejąco", "", "");
            }
           else if ( parrap.karnazwa == "rapSTATUS" )
            {
                FunRapSys.ParamertDodaj(grid, parrap.rapnazwa, "order", "Sortuj wg", "Lista", "Numer statusu;Nazwa statusu;Kolejność", "", "");
                FunRapSys.ParamertDodaj(grid, parrap.rapnazwa, "kierunek", "Kierunek sortowania", "Lista", "rosnąco;malejąco", "", "");
            }
           else if ( parrap.karnazwa == "rapGRUUZYT" )
            {
                FunRapSys.ParamertDodaj(grid, parrap.rapnazwa, "order", "Sortuj wg", "Lista", "Numer grupy;Symbol grupy;Nazwa grupy", "", "");
                FunRapSys.ParamertDodaj(grid, parrap.rapnazwa, "kierunek", "Kierunek sortowania", "Lista", "rosnąco;malejąco", "", "");
            }
            else if ( parrap.karnazwa == "rapREJESTRY" | parrap.karnazwa == "rapDOKUMENTY" | parrap.karnazwa == "rapSTATDOKUM" | parrap.karnazwa == "rapSTATUSERS" )
            {
                // These four reports share the Numer;Symbol;Grupa;Nazwa list. rapSTATUSERS is
                // sorted by DekodWarOrder's user branch, which maps the same words to user
                // columns.
                FunRapSys.ParamertDodaj(grid, parrap.rapnazwa, "order", "Sortuj wg", "Lista", "Numer;Symbol;Grupa;Nazwa", "", "");
                FunRapSys.ParamertDodaj(grid, parrap.rapnazwa, "kierunek", "Kierunek sortowania", "Lista", "rosnąco;malejąco", "", "");
            }
            else if ( parrap.karnazwa == "rapUSERS" )
            {
                FunRapSys.ParamertDodaj(grid, parrap.rapnazwa, "order", "Sortuj wg", "Lista", "Numer;Symbol;Login;Grupa;Nazwa", "", "");
                FunRapSys.ParamertDodaj(grid, parrap.rapnazwa, "kierunek", "Kierunek sortowania", "Lista", "rosnąco;malejąco", "", "");
            }

            // The Tag is set last, so an exception part-way through leaves the old Tag and the
            // next call rebuilds the grid.
            grid.Tag = parrap.karnazwa+parrap.raprodzaj;
        }


        /// <summary>
        /// Adds filter conditions to par_komenda and, for "rap" names, replaces its sort.
        /// opis_warunek receives the filter description from FunRapSys.ParametryWarunek. The
        /// conditions start with " And", so the command must already contain a WHERE. If the
        /// command contains neither "ORDER" nor "WHERE" after its first character, the conditions
        /// are dropped.
        /// </summary>
        public static string KomendaWarunek(DataGridView grid, string par_kartoteka, string par_komenda, string par_docs, out string opis_warunek )
        {
            opis_warunek = "";
            string fwarunek = "";
            // Id lists in par_docs apply only to the four "kar" names listed here. Report names
            // starting with "rap" get only the conditions from the parameter grid.
            if ( par_docs.Length > 0 )
            {
                if ( par_kartoteka == "karFORMS" )
                {
                    fwarunek = " And d.for_id in (" + par_docs + ") ";
                }
                else if ( par_kartoteka == "karSWKON" )
                {
                    fwarunek = " And s.kon_id in (" + par_docs + ") ";
                }
                else if ( par_kartoteka == "karSWPRZ" )
                {
                    fwarunek = " And s.przed_id in (" + par_docs + ") ";
                }
                else if ( par_kartoteka == "karSWPRA" )
                {
                    fwarunek = " And u.user_id in (" + par_docs + ") ";
                }
            }
            // Parameter conditions are appended after any id condition.
            fwarunek += FunRapSys.ParametryWarunek(grid, ref opis_warunek);

            if ( fwarunek.Length > 0 )
            {
                // The conditions go in front of ORDER. "... WHERE a = 1 ORDER BY x" with " And
                // d.for_id in (5,6) " becomes "... WHERE a = 1  And d.for_id in (5,6)  ORDER BY
                // x". Without ORDER they are appended at the end.
                if ( par_komenda.IndexOf("ORDER") > 0  )
                {
                    par_komenda = par_komenda.Replace("ORDER", fwarunek + " ORDER" );
                }
                else if ( par_komenda.IndexOf("WHERE") > 0  )
                {
                    par_komenda = par_komenda + " " + fwarunek ;
                }
            }
            // komenda sortowania

            if ( par_kartoteka.Substring(0,3) == "rap" )
            {
                // For "rap" names the sort from DekodWarOrder replaces the command's own ORDER
                // clause: everything from the first "ORDER" on is cut, then " ORDER BY " and the
                // new keys are appended. An empty result, for a name DekodWarOrder does not know,
                // keeps the existing clause.
                string fkomenda = DekodWarOrder(par_kartoteka, grid);

                if ( fkomenda.Length > 0 )
                {
                    if ( par_komenda.IndexOf("ORDER") > 0  )
                    {
                        // The cut happens after the conditions were inserted before ORDER, so they
                        // survive it.
                        par_komenda = par_komenda.Substring(0, par_komenda.IndexOf("ORDER") );
                    }

                    par_komenda = par_komenda + " ORDER BY " + fkomenda;
                }

            }
            return par_komenda;
        }

        /// <summary>
        /// Maps the "order" and "kierunek" grid values to an ORDER BY key list for a report name.
        /// Names not listed return "".
        /// </summary>
        private static string DekodWarOrder(string par_kartoteka, DataGridView grid )
        {
            string fun = "";
            // The values are read by parameter name. An absent or empty choice matches no IndexOf
            // test below, so the unqualified default column is kept.
            string fordr = FunRapSys.ParametrOdczyt("order", grid );
            string fkier = FunRapSys.ParametrOdczyt("kierunek", grid );

            if ( par_kartoteka == "rapKADOK" | par_kartoteka == "rapFORMS" )
            {
                fun = "rej_order";
                // Choices are matched by substring in a fixed order, so the first test that
                // matches wins. In the numeric lists "Numer" is tested before "Nazwa", and a
                // choice containing both words is sorted by number. The register query (rapFORMS)
                // has no kon_nazwa, so there "Nazwa kontrahenta" keeps rej_order.
                if ( fordr.IndexOf("Lp. rejestru") >= 0 ) fun = "rej_order ASC" ;
                else if ( fordr.IndexOf("Data dokumentu") >= 0 ) fun = "dok_data ASC" ;
                else if ( fordr.IndexOf("Nazwa kontrahenta") >= 0 & par_kartoteka == "rapKADOK" ) fun = "kon_nazwa ASC, dok_data" ;
                else if ( fordr.IndexOf("Wprowadził") >= 0 ) fun = "u0__symbol ASC, rej_data" ;
                else if ( fordr.IndexOf("Posiada") >= 0 ) fun = "u2__symbol ASC" ;
            }
            else if ( par_kartoteka == "rapGRUPA" | par_kartoteka == "rapROZKNT" | par_kartoteka == "rapGRUUZYT" )
            {
                // The group reports share one mapping. "Symbol grupy" appears in the rapGRUUZYT
                // option list only.
                fun = "grupa_id";
                if ( fordr.IndexOf("Numer grupy") >= 0 ) fun = "grupa_id ASC" ;
                else if ( fordr.IndexOf("Symbol grupy") >= 0 ) fun = "symbol ASC" ;
                else if ( fordr.IndexOf("Nazwa grupy") >= 0 ) fun = "nazwa ASC" ;
            }
            else if ( par_kartoteka == "rapREJESTRY" )
            {
                // For rapREJESTRY the option list is Numer;Symbol;Grupa;Nazwa, and each option
                // matches exactly one test.
                fun = "rej_id";
                if ( fordr.IndexOf("Numer") >= 0 ) fun = "rej_id ASC" ;
                else if ( fordr.IndexOf("Symbol") >= 0 ) fun = "symbol ASC" ;
                else if ( fordr.IndexOf("Grupa") >= 0 ) fun = "grupa_nazwa ASC" ;
                else if ( fordr.IndexOf("Nazwa") >= 0 ) fun = "nazwa ASC" ;
            }
            else if ( par_kartoteka == "rapSTATUS" )
            {
                fun = "stat_id";
                if ( fordr.IndexOf("Numer") >= 0 ) fun = "stat_id ASC" ;
                else if ( fordr.IndexOf("Nazwa") >= 0 ) fun = "nazwa ASC" ;
                else if ( fordr.IndexOf("Kolejność") >= 0 ) fun = "kolejnosc ASC" ;
            }
            else if ( par_kartoteka == "rapUSERS" | par_kartoteka == "rapSTATUSERS" )
            {
                fun = "user_id";
                if ( fordr.IndexOf("Numer") >= 0 ) fun = "user_id ASC" ;
                else if ( fordr.IndexOf("Symbol") >= 0 ) fun = "symbol ASC" ;
                else if ( fordr.IndexOf("Login") >= 0 ) fun = "login ASC" ;
                else if ( fordr.IndexOf("Grupa") >= 0 ) fun = "grupa_nazwa ASC" ;
                else if ( fordr.IndexOf("Nazwa") >= 0 ) fun = "nazwa ASC" ;
            }
            else if ( par_kartoteka == "rapDOKUMENTY" | par_kartoteka == "rapSTATDOKUM" )
            {
                fun = "dok_id";
                if ( fordr.IndexOf("Numer") >= 0 ) fun = "dok_id ASC" ;
                else if ( fordr.IndexOf("Symbol") >= 0 ) fun = "symbol ASC" ;
                else if ( fordr.IndexOf("Grupa") >= 0 ) fun = "grupa_nazwa ASC" ;
                else if ( fordr.IndexOf("Nazwa") >= 0 ) fun = "nazwa ASC" ;
            }
            
            // Descending replaces every "ASC" with "DESC", which affects only keys that carry ASC.
            // "kon_nazwa ASC, dok_data" becomes "kon_nazwa DESC, dok_data". A default such as
            // "grupa_id", which has no ASC, is left unchanged when "malejąco" is chosen without a
            // sort option.
            if ( fkier == "malejąco" )
            {
                fun = fun.Replace("ASC", "DESC");
            }

            return fun;
        }

        
        /// <summary>
        /// Passes the reset straight to FunRapSys.RaportReset with the same print event arguments.
        /// </summary>
        public static void RaportReset(PrintPageEventArgs e)
        {
            FunRapSys.RaportReset(e);
        }

    }
}
