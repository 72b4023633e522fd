/*
 * Applies one routing change to a document inside the caller's OleDb connection and transaction,
 * and fills the routing pop-up menu. DokumentObiegZmien picks its branch from the option string.
 * It reads the document's current step (dok_obieg) and its holders (user_id_od, user_id_ma,
 * user_id_do) from for_dokumenty, then rewrites rows in for_dokumenty_obieg, the route numbered by
 * lp with stage etap_lp, passed-step number obieg_lp and jump target goto_lp, and in
 * for_dokumenty_decyzje. It never commits or rolls back, so an early false return leaves earlier
 * statements in the transaction for the caller to settle. The two menu handlers open the editor
 * for one selected row, or list recipients when several compatible rows are selected.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
namespace DMSForms
{
    public partial class karFORMS : Form
    {
        /// <summary>
        /// Each option block is a separate if on a distinct literal, so at most one runs, and an
        /// unknown option does nothing and returns true. wynik starts true and becomes false on a
        /// refused or failed step. Some branches also set opis_blad to a user-facing message.
        /// komenda is left holding the last SQL text built, which gives the caller the statement
        /// that ran last. Every statement is built by string concatenation of integer ids, and
        /// every call goes through FunBaza with the same con and tran, so all of them share one
        /// transaction.
        /// </summary>
        bool DokumentObiegZmien(long par_forid, int par_wersja, string par_opcja, int par_userlogin, OleDbConnection con, OleDbTransaction tran, ref string komenda, ref string opis_blad)
        {
            bool wynik = true;

            if (par_opcja == "sugerowany")
            {
                // Looks up the current step number first, because the route row to change is found
                // by obieg_lp equal to that step.
                komenda = "SELECT dok_obieg FROM for_dokumenty WHERE for_id = " + par_forid.ToString();
                int dok_obieg = FunBaza.ExecuteSelectIntInTrans(komenda, 0, con, tran);

                // Only a current step still marked 'bezwzględne' is relaxed to 'sugerowane'; any
                // other value is left as it is. This is the change the "przejmij" branch asks for
                // in its refusal message, since take-over is refused while the current step is
                // 'bezwzględne'.
                komenda = "UPDATE for_dokumenty_obieg SET przekazanie = 'sugerowane' WHERE for_id = " + par_forid.ToString() + " And obieg_lp = " + dok_obieg.ToString() + " And przekazanie = 'bezwzględne' ";
                FunBaza.ExecuteNonQueryInTrans(komenda, con, tran);
                wynik = true;
            }

            if (par_opcja == "wycofaj")
            {
                // Withdrawing a dispatch is allowed only to the current holder. It clears the
                // pending recipient (user_id_do) on both the document and its current route row,
                // so the document stays with user_id_ma.
                komenda = "SELECT dok_obieg, user_id_ma FROM for_dokumenty WHERE for_id = " + par_forid.ToString();
                using (OleDbDataReader dr = FunBaza.ExecuteReaderInTrans(komenda, con, tran))
                {
                    // When the helper hands back no reader, the whole branch is skipped and the
                    // method still returns true.
                    if (dr != null)
                    {
                        if (dr.Read())
                        {
                            int user_id_ma = (int)dr["user_id_ma"];
                            if (user_id_ma == par_userlogin)
                            {
                                int dok_obieg = (int)dr["dok_obieg"];

                                komenda = "UPDATE for_dokumenty SET user_id_do = null WHERE for_id = " + par_forid.ToString();
                                FunBaza.ExecuteNonQueryInTrans(komenda, con, tran);

                                komenda = "UPDATE for_dokumenty_obieg SET user_id_do = null WHERE for_id = " + par_forid.ToString() + " And obieg_lp = " + dok_obieg.ToString();
                                FunBaza.ExecuteNonQueryInTrans(komenda, con, tran);
                            }
                            else 
                            {
                                // Refused because the login is not the holder, and opis_blad is
                                // left unchanged, so the caller gets false with no new message.
                                wynik = false;
                            }
                        }
                        else 
                        {
                            wynik = false;
                        }
                        dr.Close();
                    }
                }
            }

            if (par_opcja == "odbior")
            {
                komenda = "SELECT dok_id, dok_obieg, user_id_od, user_id_ma, user_id_do, dok_goto_lp FROM for_dokumenty WHERE for_id = " + par_forid.ToString();
                using (OleDbDataReader dr = FunBaza.ExecuteReaderInTrans(komenda, con, tran))
                {
                if (dr != null)
                {
                    if (dr.Read())
                    {
                        int dok_id = (int)dr["dok_id"];
                        int user_id_od = FunBaza.ToIntNull(dr["user_id_od"], 0);
                        int user_id_ma = FunBaza.ToIntNull(dr["user_id_ma"], 0);
                        int user_id_do = FunBaza.ToIntNull(dr["user_id_do"], 0);
                        int dok_goto_lp = FunBaza.ToIntNull(dr["dok_goto_lp"], 0);

                        if (user_id_do == par_userlogin)
                        {
                            int dok_obieg = (int)dr["dok_obieg"];
                            if (dok_obieg == 0)
                            {
                                if (FunBaza.ExecuteSelectIntInTrans("SELECT max(lp) FROM for_dokumenty_obieg WHERE for_id = " + par_forid.ToString(), 0, con, tran) == -1)
                                {
                                    //bez obiegu
                                    DokumentObiegWpisz(wynik, par_forid, par_wersja, false, dok_id, user_id_do, "", con, tran);
                                    dok_obieg = -2;
                                }
                            }

                            int user_id_zast = 0;
                            // Reads two columns from the current route row: user_id_zas is the
                            // return value and user_id_za goes into user_id_zast by ref. The stage
                            // of that row is read next so the substitute search below can start
                            // one stage further on.
                            int user_id_zas = FunBaza.ExecuteSelectInt2InTrans("SELECT user_id_zas, user_id_za FROM for_dokumenty_obieg WHERE for_id = " + par_forid.ToString() + " And obieg_lp = " + dok_obieg.ToString(), 0, 0, ref user_id_zast, con, tran);
                            int etap_lp = FunBaza.ExecuteSelectIntInTrans("SELECT etap_lp FROM for_dokumenty_obieg WHERE for_id = " + par_forid.ToString() + " And obieg_lp = " + dok_obieg.ToString(), 0, con, tran);

                            // Advances to the next step, for example from 3 to 4. The UPDATE then
                            // shifts the previous holder into user_id_od, makes the login the
                            // holder, and clears both the recipient and dok_goto_lp.
                            dok_obieg++;
                            komenda = "UPDATE for_dokumenty SET dok_obieg = " + (dok_obieg < 0 ? "0" : dok_obieg.ToString()) + ", user_id_od = " + user_id_ma.ToString() + ", user_id_ma = " + par_userlogin.ToString() + ", user_id_do = null, dok_goto_lp = null WHERE for_id = " + par_forid.ToString();
                            FunBaza.ExecuteNonQueryInTrans(komenda, con, tran);

                            // A non-zero user_id_zas marks a hand-over in substitution. The code
                            // looks for the route row assigned to user_id_zast in four places, in
                            // this order: the next stage, the row at the new step lp, that row's
                            // goto_lp target, and the first route row not yet passed (obieg_lp
                            // null). lp tracks the row where the match was found.
                            if (user_id_zas > 0)
                            {
                                //to mogło zostać przekazane w zastepstwie
                                etap_lp++;
                                komenda = "SELECT user_id FROM for_dokumenty_obieg WHERE for_id = " + par_forid.ToString() + " And etap_lp = " + etap_lp.ToString();
                                int user_id_etap = FunBaza.ExecuteSelectIntInTrans(komenda, 0, con, tran);
                                int lp = etap_lp;
                                int goto_lp = 0;

                                if (user_id_etap != user_id_zast)
                                {
                                    //sprawdź w obiegu pozostałym
                                    lp = dok_obieg;
                                    komenda = "SELECT user_id, goto_lp FROM for_dokumenty_obieg WHERE for_id = " + par_forid.ToString() + " And lp = " + dok_obieg.ToString();
                                    user_id_etap = FunBaza.ExecuteSelectInt2InTrans(komenda, 0, 0, ref goto_lp, con, tran);
                                    if (user_id_etap != user_id_zast)
                                    {
                                        //sprawdź w wyniku odsyłki (goto_lp)
                                        komenda = "SELECT user_id, goto_lp FROM for_dokumenty_obieg WHERE for_id = " + par_forid.ToString() + " And lp = " + goto_lp.ToString();
                                        user_id_etap = FunBaza.ExecuteSelectIntInTrans(komenda, 0, con, tran);
                                        lp = goto_lp;
                                    }
                                }

                                if (user_id_etap != user_id_zast)
                                {
                                    //sprawdź kolejne
                                    komenda = "SELECT user_id, lp FROM for_dokumenty_obieg WHERE for_id = " + par_forid.ToString() + " And obieg_lp is null ORDER BY lp ";
                                    // goto_lp is reused here to receive the lp of the first
                                    // unpassed route row, ordered by lp, and it is not a jump
                                    // target. It becomes lp only if that row's user matches.
                                    user_id_etap = FunBaza.ExecuteSelectInt2InTrans(komenda, 0, 0, ref goto_lp, con, tran);
                                    if (user_id_etap == user_id_zast)
                                    {
                                        lp = goto_lp;
                                    }
                                    else if (user_id_etap == 0)
                                    {
                                        //sprawdź czy nie ma grupy
                                        komenda = "SELECT user_grupa_id, lp FROM for_dokumenty_obieg WHERE for_id = " + par_forid.ToString() + " And obieg_lp is null ORDER BY lp ";
                                        // Reached when the first unpassed row has no user. If that
                                        // row names a group, the db_users lookup returns
                                        // user_id_zast only when that user belongs to the group,
                                        // so membership counts as a match.
                                        int user_grupa = FunBaza.ExecuteSelectInt2InTrans(komenda, 0, 0, ref goto_lp, con, tran);
                                        if (user_grupa > 0)
                                        {
                                            komenda = "SELECT user_id FROM db_users WHERE grupa_id = " + user_grupa + " And user_id = " + user_id_zast;
                                            user_id_etap = FunBaza.ExecuteSelectIntInTrans(komenda, 0, con, tran);
                                            lp = goto_lp;
                                        }
                                    }
                                }

                                // On a match, both the route row and the decision rows with the
                                // same lp are reassigned to user_id_zas.
                                if (user_id_etap == user_id_zast)
                                {
                                    komenda = "UPDATE for_dokumenty_obieg SET user_id = " + user_id_zas.ToString() + " WHERE for_id = " + par_forid.ToString() + " And lp = " + lp.ToString();        
                                    FunBaza.ExecuteNonQueryInTrans(komenda, con, tran);

                                    komenda = "UPDATE for_dokumenty_decyzje SET user_id = " + user_id_zas.ToString() + " WHERE for_id = " + par_forid.ToString() + " And lp = " + lp.ToString();
                                    FunBaza.ExecuteNonQueryInTrans(komenda, con, tran);
                                }
                                else
                                {
                                    opis_blad = "Nie znaleziono użytkownika, któremu przekazano dokument w zastępstwie. Dokument nie może zostać przyjęty. Zmień dyspozycję dokumentu.";
                                    return false;
                                }
                            }

                            user_id_ma = par_userlogin; user_id_do = 0;
                            // KomendaObiegZapis returns the SQL that records the new route entry,
                            // or an empty string, in which case the branch returns false.
                            // dok_obieg goes by ref, so the statements that follow use the step
                            // number as it stands after the call.
                            komenda = KomendaObiegZapis("", par_forid, par_wersja, ref dok_obieg, user_id_od, user_id_ma, user_id_do, "", dok_goto_lp, "", 0, con, tran);
                            if (komenda.Length > 0)
                            {
                                //obieg do odebrania                           
                                FunBaza.ExecuteNonQueryInTrans(komenda, con, tran);
                                // Clears the pending recipient on the route row that was just
                                // recorded. Its stage is looked up next, and when that stage comes
                                // back 0 a row whose etap_lp equals the step number is tried
                                // instead.
                                komenda = "UPDATE for_dokumenty_obieg SET user_id_do = null WHERE for_id = " + par_forid.ToString() + " And obieg_lp = " + dok_obieg.ToString();
                                FunBaza.ExecuteNonQueryInTrans(komenda, con, tran);

                                komenda = "SELECT etap_lp FROM for_dokumenty_obieg WHERE for_id = " + par_forid.ToString() + " And obieg_lp = " + dok_obieg.ToString();
                                etap_lp = FunBaza.ExecuteSelectIntInTrans(komenda, 0, con, tran);
                                if (etap_lp == 0)
                                {
                                    komenda = "SELECT etap_lp FROM for_dokumenty_obieg WHERE for_id = " + par_forid.ToString() + " And etap_lp = " + dok_obieg.ToString();
                                    etap_lp = FunBaza.ExecuteSelectIntInTrans(komenda, 0, con, tran);
                                }
                                // Decision rows at that stage that have no user yet (user_id = 0)
                                // are handed to the receiving user. Decisions already assigned to
                                // someone keep their user.
                                komenda = "UPDATE for_dokumenty_decyzje SET user_id = " + user_id_ma.ToString() + " WHERE for_id = " + par_forid.ToString() + " And etap_lp = " + etap_lp.ToString() + " And user_id = 0 ";
                                FunBaza.ExecuteNonQueryInTrans(komenda, con, tran);
                            }
                            else 
                            {
                                return false;
                            }

                            // Looks at the most recently passed route row, the one with the
                            // highest obieg_lp. If it is marked 'stop', the route ends and
                            // dok_obieg_end is set to 1.
                            komenda = "SELECT przekazanie FROM for_dokumenty_obieg WHERE for_id = " + par_forid.ToString() + " And obieg_lp IS NOT NULL ORDER BY obieg_lp DESC ";
                            string przekazanie = FunBaza.ExecuteSelectStrInTrans(komenda, "", con, tran);
                            if (przekazanie == "stop")
                            {
                                komenda = "UPDATE for_dokumenty SET dok_obieg_end = 1 WHERE for_id = " + par_forid.ToString();
                                FunBaza.ExecuteNonQueryInTrans(komenda, con, tran);
                            }
                        }
                        else 
                        {
                            // The same message is used when the login is not the addressee and
                            // when the document row is missing, and both cases return false.
                            opis_blad = "Dokument zmienił właściciela i nie może zostać usunięty. Odśwież kartotekę lub wyświetl podgląd dokumentu.";
                            wynik = false;
                        }
                    }
                    else 
                    {
                        opis_blad = "Dokument zmienił właściciela i nie może zostać usunięty. Odśwież kartotekę lub wyświetl podgląd dokumentu.";
                        wynik = false;
                    }
                    dr.Close();
                }
                }
            }

            if (par_opcja == "przejmij")
            {
                // Take-over: the logged-in user inserts themselves as an extra route step right
                // after the current one. Later route rows and decisions are renumbered to make
                // room, the current step's decisions are copied to the new stage, and the document
                // moves to the new step with the login as holder.
                komenda = "SELECT dok_obieg, user_id_od, user_id_ma, user_id_do FROM for_dokumenty WHERE for_id = " + par_forid.ToString();
                using (OleDbDataReader dr = FunBaza.ExecuteReaderInTrans(komenda, con, tran))
                {
                    if (dr.Read())
                    {
                        int user_id_od = FunBaza.ToIntNull(dr["user_id_od"], 0);
                        int user_id_ma = FunBaza.ToIntNull(dr["user_id_ma"], 0);
                        int user_id_do = FunBaza.ToIntNull(dr["user_id_do"], 0);

                        int dok_obieg = (int)dr["dok_obieg"];
                        komenda = "SELECT przekazanie FROM for_dokumenty_obieg WHERE for_id = " + par_forid.ToString() + " And obieg_lp = " + dok_obieg.ToString();
                        string przekazanie = FunBaza.ExecuteSelectStrInTrans(komenda, "", con, tran);
                        // A step marked 'bezwzględne' cannot be taken over. The branch returns
                        // before anything is written.
                        if (przekazanie == "bezwzględne")
                        {
                            opis_blad = "Na tym etapie zdefiniowane jest przekazanie BEZWZGLĘDNE. Przejęcie dokumentu nie jest możliwe. Zmień obieg dokumentu na SUGEROWANY i spróbuj ponownie";
                            wynik = false;
                            return false;
                        }

                        komenda = "SELECT lp FROM for_dokumenty_obieg WHERE for_id = " + par_forid.ToString() + " And obieg_lp = " + dok_obieg.ToString();
                        int lp = FunBaza.ExecuteSelectIntInTrans(komenda, 0, con, tran);
                        komenda = "SELECT lp, etap_lp, goto_lp FROM for_dokumenty_obieg WHERE for_id = " + par_forid.ToString() + " And lp > " + lp.ToString() + " ORDER BY lp DESC ";
                        using (OleDbDataReader drLP = FunBaza.ExecuteReaderInTrans(komenda, con, tran))
                        {
                            while (drLP.Read())
                            {
                                int lp_old = (int)drLP["lp"];
                                // Values go into the statement by text replacement, not as OleDb
                                // parameters. None of the placeholder names is contained in
                                // another, so the order of the Replace calls does not matter.
                                komenda = "UPDATE for_dokumenty_obieg SET lp = @lp, etap_lp = @etap_lp, goto_lp = @goto_lp WHERE for_id = " + par_forid.ToString() + " And lp = " + lp_old.ToString();
                                komenda = komenda.Replace("@lp", (lp_old + 1).ToString());
                                if (drLP.IsDBNull(drLP.GetOrdinal("etap_lp")))
                                {
                                    komenda = komenda.Replace("@etap_lp", "null");
                                }
                                else
                                {
                                    int etap_lp_old = (int)drLP["etap_lp"];
                                    komenda = komenda.Replace("@etap_lp", (etap_lp_old + 1).ToString());
                                }
                                if (drLP.IsDBNull(drLP.GetOrdinal("goto_lp")))
                                {
                                    komenda = komenda.Replace("@goto_lp", "null");
                                }
                                else
                                {
                                    int goto_lp_old = (int)drLP["goto_lp"];
                                    komenda = komenda.Replace("@goto_lp", (goto_lp_old + 1).ToString()); //dotyczy odsyłki i przejęcia w dowolne miejsce
                                }
                                FunBaza.ExecuteNonQueryInTrans(komenda, con, tran);
                            }
                            drLP.Close();
                        }

                        // The route lp of the current step is used here as the decision stage
                        // number. decyzje_lp is the highest decision lp in that stage, and
                        // ile_decyzji is how many decisions the stage has.
                        komenda = "SELECT max(lp) FROM for_dokumenty_decyzje WHERE for_id = " + par_forid.ToString() + " And etap_lp = " + lp.ToString();
                        int decyzje_lp = FunBaza.ExecuteSelectIntInTrans(komenda, 0, con, tran);
                        komenda = "SELECT count(*) FROM for_dokumenty_decyzje WHERE for_id = " + par_forid.ToString() + " And etap_lp = " + lp.ToString();
                        int ile_decyzji = FunBaza.ExecuteSelectIntInTrans(komenda, 0, con, tran);
                        // Decisions numbered above decyzje_lp move up by ile_decyzji, in
                        // descending order, and their etap_lp goes up by one. For example, with
                        // decyzje_lp 8 and a count of 2, rows 10 and 9 become 12 and 11. With a
                        // count of 0, each row keeps its lp and only etap_lp moves.
                        komenda = "SELECT lp, etap_lp FROM for_dokumenty_decyzje WHERE for_id = " + par_forid.ToString() + " And lp > " + decyzje_lp.ToString() + " ORDER BY lp DESC ";
                        using (OleDbDataReader drD = FunBaza.ExecuteReaderInTrans(komenda, con, tran))
                        {
                            while (drD.Read())
                            {
                                int lp_old = (int)drD["lp"];
                                komenda = "UPDATE for_dokumenty_decyzje SET lp = @lp, etap_lp = @etap_lp WHERE for_id = " + par_forid.ToString() + " And lp = " + lp_old.ToString();
                                komenda = komenda.Replace("@lp", (lp_old + ile_decyzji).ToString());
                                if (drD.IsDBNull(drD.GetOrdinal("etap_lp")))
                                {
                                    komenda = komenda.Replace("@etap_lp", "null");
                                }
                                else
                                {
                                    int etap_lp_old = (int)drD["etap_lp"];
                                    komenda = komenda.Replace("@etap_lp", (etap_lp_old + 1).ToString());
                                }
                                FunBaza.ExecuteNonQueryInTrans(komenda, con, tran);
                            }
                            drD.Close();
                        }

                        // Copies the current route row into the freed slot at lp + 1 with etap_lp
                        // + 1 and goto_lp + 1. It assigns the copy to the logged-in user and group
                        // and leaves user_id_ma and data_ma empty. The copy keeps the same
                        // obieg_lp as its source.
                        komenda = "INSERT INTO for_dokumenty_obieg (for_id, dok_wersja, lp, etap_lp, user_id, user_grupa_id, edycja, goto_lp, obieg_lp, przekazanie, user_id_ma, user_id_do, data_ma, data_do, uwagi_ma, user_id_zas, user_id_za ) SELECT for_id, dok_wersja, lp + 1, etap_lp + 1, @user_id, @user_grupa_id, edycja, CASE WHEN (goto_lp IS NULL) THEN NULL ELSE goto_lp + 1 END, obieg_lp, przekazanie, null, user_id_do, null, data_do, uwagi_ma, user_id_zas, user_id_za FROM for_dokumenty_obieg WHERE for_id = " + par_forid.ToString() + " And obieg_lp = " + dok_obieg.ToString();
                        komenda = komenda.Replace("@user_id", ParBaza.UserID.ToString());
                        komenda = komenda.Replace("@user_grupa_id", ParBaza.UserGrupa.ToString());
                        FunBaza.ExecuteNonQueryInTrans(komenda, con, tran);

                        // Each decision of the current stage gets a pending copy: tak is NULL, the
                        // copy belongs to the logged-in user, sits at stage + 1, and has obieg_lp
                        // set to the new route lp.
                        if (ile_decyzji > 0)
                        {
                            int n = 0;
                            komenda = "SELECT lp FROM for_dokumenty_decyzje WHERE for_id = " + par_forid.ToString() + " And etap_lp = " + lp.ToString();
                            using (OleDbDataReader dr2 = FunBaza.ExecuteReaderInTrans(komenda, con, tran))
                            {
                                while (dr2.Read ())
                                {
                                    int lp2 = (int)dr2["lp"];
                                    n++;
                                    komenda = "INSERT INTO for_dokumenty_decyzje (for_id, dok_wersja, lp, etap_lp, obieg_lp, user_id, user_grupa_id, akceptacja, tak) SELECT for_id, dok_wersja, @lp, etap_lp + 1, @obieg_lp, @user_id, @user_grupa_id, akceptacja, NULL FROM for_dokumenty_decyzje WHERE for_id = @for_id And lp = @stary_lp ";
                                    komenda = komenda.Replace("@for_id", par_forid.ToString());
                                    komenda = komenda.Replace("@obieg_lp", (lp + 1).ToString());
                                    komenda = komenda.Replace("@stary_lp", lp2.ToString());
                                    komenda = komenda.Replace("@user_id", ParBaza.UserID.ToString());
                                    komenda = komenda.Replace("@user_grupa_id", ParBaza.UserGrupa.ToString());
                                    // Each copy goes to decyzje_lp + n. Since n counts up from 1,
                                    // the k-th copy lands k places after decyzje_lp, inside the
                                    // gap of ile_decyzji left by the shift. For example, with
                                    // decyzje_lp 8 and two source rows the copies go to 9 and 10.
                                    // This fills the gap one row after another.
                                    komenda = komenda.Replace("@lp", (decyzje_lp + n).ToString());
                                    FunBaza.ExecuteNonQueryInTrans(komenda, con, tran);
                                }
                                dr2.Close();
                            }
                        }

                        komenda = "UPDATE for_dokumenty_obieg set uwagi_ma = uwagi_ma + ' => przejęcie " + (ParBaza.UserNazwa ?? "").Replace("'", "''") + "'  WHERE for_id = " + par_forid.ToString() + " And obieg_lp = " + dok_obieg.ToString();
                        FunBaza.ExecuteNonQueryInTrans(komenda, con, tran);

                        dok_obieg++;
                        int user_id_poprz = user_id_ma;
                        user_id_ma = par_userlogin; user_id_do = 0;
                        komenda = KomendaObiegZapis("", par_forid, par_wersja, ref dok_obieg, user_id_od, user_id_ma, user_id_do, "", 0, "", 0, con, tran);
                        if (komenda.Length > 0)
                        {
                            FunBaza.ExecuteNonQueryInTrans(komenda, con, tran);
                            komenda = "UPDATE for_dokumenty SET dok_obieg = " + dok_obieg.ToString() + ", user_id_od = " + user_id_poprz.ToString() + ", user_id_ma = " + par_userlogin.ToString() + ", user_id_do = null WHERE for_id = " + par_forid.ToString();
                            FunBaza.ExecuteNonQueryInTrans(komenda, con, tran);
                        }
                        else 
                        {
                            return false;
                        }
                    }
                    else 
                    {
                        opis_blad = "Dokument zmienił właściciela i nie może zostać usunięty. Odśwież kartotekę lub wyświetl podgląd dokumentu.";
                        wynik = false;                    
                    }
                    dr.Close();
                }
            }

            if (par_opcja == "anuluj")
            {
                // Cancelling requires a configured user to receive cancelled documents. A value of
                // 0 stops the branch before any query runs.
                if (ParBaza.UserDoAnuluj == 0)
                {
                    opis_blad = "Niezdefiniowany użytkownik dla anulowanych dokumentów. Zdefiniuj parametr bazy i spróbuj ponownie.";
                    return false;
                }

                komenda = "SELECT dok_obieg, user_id_od, user_id_ma, user_id_do FROM for_dokumenty WHERE for_id = " + par_forid.ToString();
                using (OleDbDataReader dr = FunBaza.ExecuteReaderInTrans(komenda, con, tran))
                {
                    if (dr != null)
                    {
                        if (dr.Read())
                        {
                            int user_id_od = FunBaza.ToIntNull(dr["user_id_od"], 0);
                            int user_id_ma = FunBaza.ToIntNull(dr["user_id_ma"], 0);
                            int user_id_do = FunBaza.ToIntNull(dr["user_id_do"], 0);

                            int dok_obieg = (int)dr["dok_obieg"];

                            // Reads the last route row by lp. If it already belongs to the cancel
                            // user, that lp is reused as the step, so a repeated cancel does not
                            // add a further step after it. Otherwise the step is the current one
                            // plus one.
                            komenda = "SELECT lp, user_id FROM for_dokumenty_obieg WHERE for_id = " + par_forid.ToString() + " ORDER BY lp DESC ";
                            int user_do_id = 0;
                            int lp = FunBaza.ExecuteSelectInt2InTrans(komenda, 0, 0, ref user_do_id, con, tran);
                            if (user_do_id == ParBaza.UserDoAnuluj)
                            {
                                dok_obieg = lp;
                            }
                            else 
                            {
                                dok_obieg++;
                            }

                            user_id_ma = ParBaza.UserDoAnuluj; user_id_do = 0;
                            komenda = KomendaObiegZapis("", par_forid, par_wersja, ref dok_obieg, user_id_od, user_id_ma, user_id_do, "- dokument anulowany przez użytkownika: " + ParBaza.UserNazwa, 0, "", 0, con, tran);
                            if (komenda.Length > 0)
                            {
                                FunBaza.ExecuteNonQueryInTrans(komenda, con, tran);
                                komenda = "UPDATE for_dokumenty_obieg SET user_id_do = null WHERE for_id = " + par_forid.ToString() + " And obieg_lp = " + dok_obieg.ToString();
                                FunBaza.ExecuteNonQueryInTrans(komenda, con, tran);

                                // Hands the document to the cancel user and sets dok_obieg_end to
                                // 1, which ends the route.
                                komenda = "UPDATE for_dokumenty SET dok_obieg = " + dok_obieg.ToString() + ", user_id_od = " + user_id_ma.ToString() + ", user_id_ma = " + ParBaza.UserDoAnuluj + ", user_id_do = null, dok_obieg_end = 1 WHERE for_id = " + par_forid.ToString();
                                FunBaza.ExecuteNonQueryInTrans(komenda, con, tran);
                            }
                            else 
                            {
                                return false;
                            }
                        }
                        else 
                        {
                            opis_blad = "Dokument zmienił właściciela i nie może zostać usunięty. Odśwież kartotekę lub wyświetl podgląd dokumentu.";
                            wynik = false;
                        }
                        dr.Close();
                    }
                }
            }

            if (par_opcja == "archiwum")
            {
                // Archiving mirrors cancelling, with a different target user and note. It first
                // requires every decision that has a user to be approved.
                if (ParBaza.UserDoArchiwum == 0)
                {
                    opis_blad = "Niezdefiniowany użytkownik dla przenoszenia dokumentów do archiwum. Zdefiniuj parametr bazy i spróbuj ponownie.";
                    return false;
                }

                bool wszystkie_tak = true;
                komenda = "SELECT tak FROM for_dokumenty_decyzje WHERE for_id = " + par_forid.ToString() + " And user_id > 0 ";
                using (OleDbDataReader dr = FunBaza.ExecuteReaderInTrans(komenda, con, tran))
                {
                    if (dr != null)
                    {
                        while (dr.Read())
                        {
                            // A NULL tak converts to an empty string and so counts as not
                            // approved. Decisions with user_id 0 are outside the query. A document
                            // with no assigned decisions passes this check.
                            string stak = dr["tak"].ToString();
                            if (stak != "True")
                            {
                                wszystkie_tak = false;
                            }
                        }
                        dr.Close();
                        dr.Dispose();
                    }
                }

                if (!wszystkie_tak)
                {
                    opis_blad = "Nie wszystkie decyzje dokumentu zostały podjęte. Dokument nie może zostać przeniesiony do archiwum.";
                    return false;
                } 

                komenda = "SELECT dok_obieg, user_id_od, user_id_ma, user_id_do FROM for_dokumenty WHERE for_id = " + par_forid.ToString();
                using (OleDbDataReader dr = FunBaza.ExecuteReaderInTrans(komenda, con, tran))
                {
                    if (dr != null)
                    {
                        if (dr.Read())
                        {
                            int user_id_od = FunBaza.ToIntNull(dr["user_id_od"], 0);
                            int user_id_ma = FunBaza.ToIntNull(dr["user_id_ma"], 0);
                            int user_id_do = FunBaza.ToIntNull(dr["user_id_do"], 0);

                            int dok_obieg = (int)dr["dok_obieg"];

                            komenda = "SELECT lp, user_id FROM for_dokumenty_obieg WHERE for_id = " + par_forid.ToString() + " ORDER BY lp DESC ";
                            int user_do_id = 0;
                            int lp = FunBaza.ExecuteSelectInt2InTrans(komenda, 0, 0, ref user_do_id, con, tran);
                            // Same step choice as for cancelling: reuse the last route lp if it
                            // already belongs to the archive user, otherwise advance by one.
                            if (user_do_id == ParBaza.UserDoArchiwum)
                            {
                                dok_obieg = lp;
                            }
                            else
                            {
                                dok_obieg++;
                            }

                            user_id_ma = ParBaza.UserDoArchiwum; user_id_do = 0;
                            komenda = KomendaObiegZapis("", par_forid, par_wersja, ref dok_obieg, user_id_od, user_id_ma, user_id_do, "- dokument przeniesiony do archiwum przez użytkownika: " + ParBaza.UserNazwa, 0, "", 0, con, tran);
                            if (komenda.Length > 0)
                            {
                                FunBaza.ExecuteNonQueryInTrans(komenda, con, tran);
                                komenda = "UPDATE for_dokumenty_obieg SET user_id_do = null WHERE for_id = " + par_forid.ToString() + " And obieg_lp = " + dok_obieg.ToString();
                                FunBaza.ExecuteNonQueryInTrans(komenda, con, tran);

                                komenda = "UPDATE for_dokumenty SET dok_obieg = " + dok_obieg.ToString() + ", user_id_od = " + user_id_ma.ToString() + ", user_id_ma = " + ParBaza.UserDoArchiwum + ", user_id_do = null, dok_obieg_end = 1 WHERE for_id = " + par_forid.ToString();
                                FunBaza.ExecuteNonQueryInTrans(komenda, con, tran);
                            }
                            else
                            {
                                return false;
                            }
                        }
                        else
                        {
                            opis_blad = "Dokument zmienił właściciela i nie może zostać usunięty. Odśwież kartotekę lub wyświetl podgląd dokumentu.";
                            wynik = false;
                        }
                        dr.Close();
                    }
                }
            }

            if (par_opcja == "zakoncz")
            {
                // Only sets the end flag. It makes no ownership check and writes no route entry.
                komenda = "UPDATE for_dokumenty SET dok_obieg_end = 1 WHERE for_id = " + par_forid.ToString();
                FunBaza.ExecuteNonQueryInTrans(komenda, con, tran);
            }

            return wynik;
        }

        /// <summary>
        /// The dropdown is cleared on every click. The editor opens only when exactly one row is
        /// selected.
        /// </summary>
        private void FORMSDysponuj_Click(object sender, EventArgs e)
        {
            mnuFORMSDysponuj.DropDownItems.Clear();
            if (gridFORMS.SelectedRows.Count == 1)
            {
                butKarEdycja_Click(sender, e);
                cmbdo.Focus();
            }
        }

        /// <summary>
        /// Builds the recipient list only for a multi-row selection. The first selected row serves
        /// as the reference, and every selected row, including that first one, must match its
        /// dok_id, xobieg and user_id_ma. Any mismatch gives a single "(brak)" item with Tag 0.
        /// </summary>
        private void mnuFORMSDysponuj_DropDownOpening(object sender, EventArgs e)
        {
            if (gridFORMS.SelectedRows.Count > 1)
            {
                Cursor.Current = Cursors.WaitCursor;
                mnuFORMSDysponuj.DropDownItems.Clear();

                bool dok_OK = true;
                long for_id = (long)gridFORMS.SelectedRows[0].Cells["for_id"].Value;
                int dok_id = (int)gridFORMS.SelectedRows[0].Cells["dok_id"].Value;
                int dok_obieg = (int)gridFORMS.SelectedRows[0].Cells["dok_obieg"].Value;
                int user_id_od = (int)gridFORMS.SelectedRows[0].Cells["user_id_od"].Value;
                string xobieg = gridFORMS.SelectedRows[0].Cells["xobieg"].Value.ToString();
                string user_ma = gridFORMS.SelectedRows[0].Cells["user_id_ma"].Value.ToString();
                foreach (DataGridViewRow objs in gridFORMS.SelectedRows)
                {
                    if (objs.Cells["dok_id"].Value.ToString() != dok_id.ToString()) { dok_OK = false; };
                    if (objs.Cells["xobieg"].Value.ToString() != xobieg) { dok_OK = false; };
                    if (objs.Cells["user_id_ma"].Value.ToString() != user_ma) { dok_OK = false; };
                    // for_id and dok_obieg are taken from the row of the current pass, so this
                    // check runs against each selected row.
                    long row_for_id = (long)objs.Cells["for_id"].Value;
                    int row_dok_obieg = (int)objs.Cells["dok_obieg"].Value;
                    // A row also counts as incompatible when the current user still has an open
                    // decision on it (tak null or 0) at that row's current stage.
                    int etap_lp = FunBaza.ExecuteSelectInt("SELECT etap_lp FROM for_dokumenty_obieg WHERE for_id = " + row_for_id.ToString() + " And obieg_lp = " + row_dok_obieg.ToString(), 0, -1);
                    string komenda = "SELECT * FROM for_dokumenty_decyzje WHERE for_id = " + row_for_id.ToString() + " And obieg_lp = " + row_dok_obieg.ToString() + " And user_id = " + ParBaza.UserID.ToString() + " And (tak is null Or tak = 0) And etap_lp = " + etap_lp.ToString();
                    if (FunBaza.Exists(komenda))
                    {
                        dok_OK = false;
                    }
                }

                if (dok_OK)
                {
                    if (ParBaza.PoleWImieniu && dok_obieg == 0)
                    {
                        // All four ids are reset to 0 first, so ids from a previously handled
                        // document do not persist when user_id_od is 0.
                        ParDok.UserIDNad = 0; ParDok.UserIDKon = 0; ParDok.UserIDNad2 = 0; ParDok.UserIDNad3 = 0;
                        if (user_id_od > 0)
                        {
                            ParDok.UserIDNad = FunBaza.ExecuteSelectInt2("SELECT user_id_nad, user_id_kon FROM db_users WHERE user_id = " + user_id_od.ToString(), 0, 0, ref ParDok.UserIDKon);
                            ParDok.UserIDNad2 = FunBaza.ExecuteSelectInt2("SELECT user_id_nad2, user_id_nad3 FROM db_users WHERE user_id = " + user_id_od.ToString(), 0, 0, ref ParDok.UserIDNad3);
                        }
                    }
                    // The recipient query is built from the first row's step, for_id and dok_id
                    // only. Each menu item shows unazwa and carries user_id in its Tag.
                    string wyraz = CmbdoKomenda(ParBaza.UserDoUser, ParBaza.UserDoUserBezAkceptacji, dok_obieg, for_id, dok_id, false);
                    using (OleDbDataReader dr = FunBaza.ExecuteReader(wyraz))
                    {
                        if (dr != null)
                        {
                            while (dr.Read())
                            {
                                ToolStripItem tsi = mnuFORMSDysponuj.DropDownItems.Add(dr["unazwa"].ToString());
                                tsi.Tag = dr["user_id"];
                            }
                        }
                    }
                }
                else
                {
                    ToolStripItem tsi = mnuFORMSDysponuj.DropDownItems.Add("(brak) - niezgodne dokumenty");
                    tsi.Tag = 0;
                }
            }
            // The cursor is restored for any selection count, including when no wait cursor was
            // set.
            Cursor.Current = Cursors.Default;
        }
    }
}
