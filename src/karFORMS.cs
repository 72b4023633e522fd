using System;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Timers;
using PdfSharp;
using PdfSharp.Drawing;
using System.Data.Odbc;
using System.Data.OleDb;

namespace DMSForms
{
    public partial class karFORMS : Form
    {
        private string CmbdoKomenda(string par_users_do, string par_users_dobez, int par_obieg, long par_forid, int par_dokid, bool par_nowy)
        {
            string kom = "";
            string kom_cor = "";
            string kom_gr = "";
            if (par_obieg == 0)
             {
                if (par_nowy)
                 {
                    kom = "SELECT user_id, user_grupa_id, goto_lp, przekazanie FROM slo_dokumenty_obieg WHERE dok_id = " + par_dokid.ToString() + " And etap_lp > 0 ORDER BY etap_lp ";
                    kom_cor = "SELECT u.user_id, '->> ' + COALESCE(g.nazwa,'') + ' / ' +  u.nazwa as unazwa, g.nazwa as gnazwa, 2 as kolejnosc, o.etap_lp as kolejnosc2 FROM db_users AS u LEFT JOIN db_users_grupy AS g ON u.grupa_id = g.grupa_id JOIN slo_dokumenty_obieg AS o ON u.user_id = o.user_id WHERE o.dok_id = " + par_dokid.ToString() + " And u.user_id != " + ParBaza.UserID.ToString();
                    kom_gr = "SELECT u.user_id, '->> ' + COALESCE(g.nazwa,'') + ' / ' +  u.nazwa as unazwa, g.nazwa as gnazwa, 2 as kolejnosc, o.etap_lp as kolejnosc2 FROM slo_dokumenty_obieg as o JOIN db_users_grupy AS g ON o.user_grupa_id = g.grupa_id JOIN db_users AS u ON u.grupa_id = g.grupa_id WHERE o.dok_id = " + par_dokid.ToString() + " And o.user_id = 0 ";
                }
                else
                 {
                    kom = "SELECT user_id, user_grupa_id, goto_lp, przekazanie FROM for_dokumenty_obieg WHERE for_id = " + par_forid.ToString() + " And etap_lp > 0 ORDER BY etap_lp ";
                    kom_cor = "SELECT u.user_id, '->> ' + COALESCE(g.nazwa,'') + ' / ' +  u.nazwa as unazwa, g.nazwa as gnazwa, 2 as kolejnosc, o.etap_lp as kolejnosc2 FROM db_users AS u LEFT JOIN db_users_grupy AS g ON u.grupa_id = g.grupa_id JOIN for_dokumenty_obieg AS o ON u.user_id = o.user_id WHERE o.for_id = " + par_forid.ToString() + " And o.etap_lp is not null And user_id_do is null And u.user_id != " + ParBaza.UserID.ToString();
                    kom_gr = "SELECT u.user_id, '->> ' + COALESCE(g.nazwa,'') + ' / ' +  u.nazwa as unazwa, g.nazwa as gnazwa, 2 as kolejnosc, o.etap_lp as kolejnosc2 FROM for_dokumenty_obieg as o JOIN db_users_grupy AS g ON o.user_grupa_id = g.grupa_id JOIN db_users AS u ON u.grupa_id = g.grupa_id WHERE o.for_id = " + par_forid.ToString() + " And o.user_id = 0 ";
                }
            }
            else
             {
                // Reads the stage number of the current step; 0 when no row matches, so every
                // stage above 0 is then taken as a following step.
                int m_lp = FunBaza.ExecuteSelectInt("SELECT etap_lp FROM for_dokumenty_obieg WHERE for_id = " + par_forid.ToString() + " And obieg_lp = " + par_obieg.ToString(), 0,0);
                // Only steps that are still open (obieg_lp null or -1) and lie after the current
                // stage count, ordered so the first row read is the next approver.
                kom = "SELECT user_id, user_grupa_id, goto_lp, przekazanie FROM for_dokumenty_obieg WHERE for_id = " + par_forid.ToString() + " And (obieg_lp is null Or obieg_lp = -1) And etap_lp > " + m_lp.ToString() + " ORDER BY etap_lp ";
                kom_cor = "SELECT u.user_id, '->> ' + COALESCE(g.nazwa,'') + ' / ' +  u.nazwa as unazwa, g.nazwa as gnazwa, 2 as kolejnosc, o.etap_lp as kolejnosc2 FROM db_users AS u LEFT JOIN db_users_grupy AS g ON u.grupa_id = g.grupa_id JOIN for_dokumenty_obieg AS o ON u.user_id = o.user_id WHERE o.for_id = " + par_forid.ToString() + " And o.etap_lp is not null And user_id_do is null And u.user_id != " + ParBaza.UserID.ToString();
                kom_gr = "SELECT u.user_id, '->> ' + COALESCE(g.nazwa,'') + ' / ' +  u.nazwa as unazwa, g.nazwa as gnazwa, 2 as kolejnosc, o.etap_lp as kolejnosc2 FROM for_dokumenty_obieg as o JOIN db_users_grupy AS g ON o.user_grupa_id = g.grupa_id JOIN db_users AS u ON u.grupa_id = g.grupa_id WHERE o.for_id = " + par_forid.ToString() + " And o.user_id = 0 ";
            }
            ParDok.user_tak = -1;
            ParDok.grupa_tak = -1;
            ParDok.user_nie = -1;
            ParDok.grupa_nie = -1;
            ParDok.wymag_tak = false;
            ParDok.user_tak_zas = -1;
            ParDok.user_nie_zas = -1;
            OleDbDataReader mms = FunBaza.ExecuteReader(kom);
            if (mms != null)
             {
                if (mms.Read())
                 {
                    // The return stage comes from the current step's row, not from the next step
                    // read by mms; with par_obieg 0 no row has obieg_lp 0 unless the data holds
                    // one, so it falls back to 0.
                    ParDok.goto_lp = FunBaza.ExecuteSelectInt("SELECT goto_lp FROM for_dokumenty_obieg WHERE for_id = " + par_forid.ToString() + " And obieg_lp = " + par_obieg.ToString(), 0, 0);
                    ParDok.user_tak = (int)mms["user_id"];
                    ParDok.grupa_tak = FunBaza.ToIntNull(mms["user_grupa_id"], 0);
                    // On the first step the next row may name a relative role (-2 to -5) whose
                    // holder is not set; NastepnyUserTak then moves user_tak and grupa_tak on to a
                    // later step.
                    if (par_obieg == 0)
                     {
                        if (ParBaza.PoleWImieniu)
                         {
                            // PoleWImieniu uses the superiors stored on ParDok, resolved for the
                            // person the document is filed on behalf of, rather than those of the
                            // logged-in user.
                            if ((ParDok.grupa_tak == -2 & ParDok.UserIDNad == 0) | (ParDok.grupa_tak == -3 & ParDok.UserIDKon == 0) | (ParDok.grupa_tak == -4 & ParDok.UserIDNad2 == 0) | (ParDok.grupa_tak == -5 & ParDok.UserIDNad3 == 0)) NastepnyUserTak(kom, ParDok.UserIDNad, ParDok.UserIDKon, ParDok.UserIDNad2, ParDok.UserIDNad3, ref ParDok.user_tak, ref ParDok.grupa_tak);
                        }
                        else
                        {
                            if ((ParDok.grupa_tak == -2 & ParBaza.UserIDNad == 0) | (ParDok.grupa_tak == -3 & ParBaza.UserIDKon == 0) | (ParDok.grupa_tak == -4 & ParDok.UserIDNad2 == 0) | (ParDok.grupa_tak == -5 & ParDok.UserIDNad3 == 0)) NastepnyUserTak(kom, ParDok.UserIDNad, ParBaza.UserIDKon, ParDok.UserIDNad2, ParDok.UserIDNad3, ref ParDok.user_tak, ref ParDok.grupa_tak);
                        }
                    }
                    // goto_lp 0 sends a rejection back to the start (user 0, group 0), above 0 to
                    // the step with that stage number, and below 0 leaves user_nie and grupa_nie
                    // at -1 so no return part is built.
                    ParDok.user_nie = -1;
                    ParDok.grupa_nie = -1;
                    if (ParDok.goto_lp == 0)                     { ParDok.user_nie = 0; ParDok.grupa_nie = 0; }
                    else if (ParDok.goto_lp > 0) {
                        if (par_obieg == 0) ParDok.user_nie = FunBaza.ExecuteSelectInt2("SELECT user_id, user_grupa_id FROM slo_dokumenty_obieg WHERE dok_id = " + par_dokid.ToString() + " And etap_lp = " + ParDok.goto_lp.ToString(), 0, 0, ref ParDok.grupa_nie);
                        else ParDok.user_nie = FunBaza.ExecuteSelectInt2("SELECT user_id, user_grupa_id FROM for_dokumenty_obieg WHERE for_id = " + par_forid.ToString() + " And etap_lp = " + ParDok.goto_lp.ToString(), 0, 0, ref ParDok.grupa_nie);
                    }
                    // Either transfer mode forces the route: markers switch to the double form and
                    // the free and other-user lists are narrowed further down.
                    if (mms["przekazanie"].ToString() == "bezwzględne" | mms["przekazanie"].ToString() == "stop")   { ParDok.wymag_tak = true; }

                    if (ParDok.user_tak > 0) ParDok.user_tak_zas = FunBaza.ExecuteSelectInt("SELECT urlop_user_do FROM db_users WHERE user_id = " + ParDok.user_tak.ToString() + " And urlop_user_tak = 1 And urlop_od <= GetDATE() And urlop_do >= '" + DateTime.Now.ToString("s") + "'", -1, -1);
                    else if (ParDok.grupa_tak > 0) ParDok.user_tak_zas = FunBaza.ExecuteSelectInt("SELECT urlop_user_do FROM db_users WHERE grupa_id = " + ParDok.grupa_tak.ToString() + " And urlop_user_tak = 1 And urlop_od <= GetDATE() And urlop_do >= '" + DateTime.Now.ToString("s") + "'", -1, -1);

                    if (ParDok.user_nie > 0) ParDok.user_nie_zas = FunBaza.ExecuteSelectInt("SELECT urlop_user_do FROM db_users WHERE user_id = " + ParDok.user_nie.ToString() + " And urlop_user_tak = 1 And urlop_od <= GetDATE() And urlop_do >= '" + DateTime.Now.ToString("s") + "'", -1, -1);
                    else if (ParDok.grupa_nie > 0) ParDok.user_nie_zas = FunBaza.ExecuteSelectInt("SELECT urlop_user_do FROM db_users WHERE grupa_id = " + ParDok.grupa_nie.ToString() + " And urlop_user_tak = 1 And urlop_od <= GetDATE() And urlop_do >= '" + DateTime.Now.ToString("s") + "'", -1, -1);
                }
                mms.Close();
                mms.Dispose();
             }
            string kom_tak = "";
            string kom_tak_zas = "";
            string skok = "---> ";
            string gskok = "<--- ";
            string zskok = "-z-> ";
            string zgskok = "<-z- ";
            if (ParDok.wymag_tak) { skok = "===> "; gskok = "<=== "; zskok = "=z=> "; zgskok = "<=z= "; }
            // user_tak 0 means the step names a group or a relative role instead of a person; -1
            // is the author, -2 to -5 the user_id_nad, user_id_kon, user_id_nad2 and user_id_nad3
            // of the author or of the user picked in cmbod.
            if (ParDok.user_tak == 0)
            {
                // The author is listed only when the author is not the logged-in user.
                if (ParDok.grupa_tak == -1) kom_tak = "SELECT u.user_id, '" + skok + "' + COALESCE(g.nazwa,'') + ' / ' +  u.nazwa as unazwa, g.nazwa as gnazwa, 0 as kolejnosc, 0 as kolejnosc2 FROM db_users AS u LEFT JOIN db_users_grupy AS g ON u.grupa_id = g.grupa_id WHERE u.user_id != " + ParBaza.UserID.ToString() + " And u.user_id = " + ParDok.user_id_wpr.ToString();
                else if (ParDok.grupa_tak == -2)
                {
                    if (ParBaza.PoleWImieniu)
                    {
                        // Acting on behalf of someone, the superior comes from the user chosen in
                        // cmbod; an empty choice gives 0 and therefore no superior.
                        int t_apd = FunSys.PodstawNullValue(cmbod.SelectedValue, 0);
                        int t_apdn = FunBaza.ExecuteSelectInt("SELECT user_id_nad FROM db_users WHERE user_id = " + t_apd.ToString(), 0, 0);
                        // With no superior set, the step is skipped and the next approver is found
                        // through NastepnyUserTak, which may also change user_tak and grupa_tak.
                        if (t_apdn == 0) { t_apdn = NastepnyUserTak(kom, ParDok.UserIDNad, ParDok.UserIDKon, ParDok.UserIDNad2, ParDok.UserIDNad3, ref ParDok.user_tak, ref ParDok.grupa_tak); }
                        if (t_apdn > 0) kom_tak = "SELECT u.user_id, '" + skok + "' + COALESCE(g.nazwa,'') + ' / ' +  u.nazwa as unazwa, g.nazwa as gnazwa, 0 as kolejnosc, 0 as kolejnosc2 FROM db_users AS u LEFT JOIN db_users_grupy AS g ON u.grupa_id = g.grupa_id WHERE u.user_id = " + t_apdn.ToString();
                        // Here only the date part of now is compared, unlike the check above that
                        // uses the full time.
                        if (t_apdn > 0) ParDok.user_tak_zas = FunBaza.ExecuteSelectInt("SELECT urlop_user_do FROM db_users WHERE user_id = " + t_apdn.ToString() + " And urlop_user_tak = 1 And urlop_od <= GetDATE() And urlop_do >= '" + DateTime.Now.Date.ToString("s") + "'", -1, -1);
                    }
                    else
                    {
                        int t_apdn = FunBaza.ExecuteSelectInt("SELECT user_id_nad FROM db_users WHERE user_id = " + ParDok.user_id_wpr.ToString(), 0, 0);
                        if (t_apdn == 0) { t_apdn = NastepnyUserTak(kom, ParBaza.UserIDNad, ParBaza.UserIDKon, ParDok.UserIDNad2, ParDok.UserIDNad3, ref ParDok.user_tak, ref ParDok.grupa_tak); }
                        if (t_apdn > 0) kom_tak = "SELECT u.user_id, '" + skok + "' + COALESCE(g.nazwa,'') + ' / ' +  u.nazwa as unazwa, g.nazwa as gnazwa, 0 as kolejnosc, 0 as kolejnosc2 FROM db_users AS u LEFT JOIN db_users_grupy AS g ON u.grupa_id = g.grupa_id WHERE u.user_id = " + t_apdn.ToString();
                        if (t_apdn > 0) ParDok.user_tak_zas = FunBaza.ExecuteSelectInt("SELECT urlop_user_do FROM db_users WHERE user_id = " + t_apdn.ToString() + " And urlop_user_tak = 1 And urlop_od <= GetDATE() And urlop_do >= '" + DateTime.Now.Date.ToString("s") + "'", -1, -1);
                    }
                }
                else if (ParDok.grupa_tak == -3)
                {
                    if (ParBaza.PoleWImieniu)
                    {
                        int t_apk = FunSys.PodstawNullValue(cmbod.SelectedValue, 0);
                        int t_apkn = FunBaza.ExecuteSelectInt("SELECT user_id_kon FROM db_users WHERE user_id = " + t_apk.ToString(), 0, 0);
                        if (t_apkn == 0) { t_apkn = NastepnyUserTak(kom, ParDok.UserIDNad, ParDok.UserIDKon, ParDok.UserIDNad2, ParDok.UserIDNad3, ref ParDok.user_tak, ref ParDok.grupa_tak); }
                        if (t_apkn > 0) kom_tak = "SELECT u.user_id, '" + skok + "' + COALESCE(g.nazwa,'') + ' / ' +  u.nazwa as unazwa, g.nazwa as gnazwa, 0 as kolejnosc, 0 as kolejnosc2 FROM db_users AS u LEFT JOIN db_users_grupy AS g ON u.grupa_id = g.grupa_id WHERE u.user_id = " + t_apkn.ToString();
                        if (t_apkn > 0) ParDok.user_tak_zas = FunBaza.ExecuteSelectInt("SELECT urlop_user_do FROM db_users WHERE user_id = " + t_apkn.ToString() + " And urlop_user_tak = 1 And urlop_od <= GetDATE() And urlop_do >= '" + DateTime.Now.Date.ToString("s") + "'", -1, -1);
                    }
                    else
                    {
                        int t_apkn = FunBaza.ExecuteSelectInt("SELECT user_id_kon FROM db_users WHERE user_id = " + ParDok.user_id_wpr.ToString(), 0, 0);
                        if (t_apkn == 0) { t_apkn = NastepnyUserTak(kom, ParBaza.UserIDNad, ParBaza.UserIDKon, ParDok.UserIDNad2, ParDok.UserIDNad3, ref ParDok.user_tak, ref ParDok.grupa_tak); }
                        if (t_apkn > 0) kom_tak = "SELECT u.user_id, '" + skok + "' + COALESCE(g.nazwa,'') + ' / ' +  u.nazwa as unazwa, g.nazwa as gnazwa, 0 as kolejnosc, 0 as kolejnosc2 FROM db_users AS u LEFT JOIN db_users_grupy AS g ON u.grupa_id = g.grupa_id WHERE u.user_id = " + t_apkn.ToString();
                        if (t_apkn > 0) ParDok.user_tak_zas = FunBaza.ExecuteSelectInt("SELECT urlop_user_do FROM db_users WHERE user_id = " + t_apkn.ToString() + " And urlop_user_tak = 1 And urlop_od <= GetDATE() And urlop_do >= '" + DateTime.Now.Date.ToString("s") + "'", -1, -1);
                    }
                }
                else if (ParDok.grupa_tak == -4)
                {
                    if (ParBaza.PoleWImieniu)
                    {
                        int t_apd2 = FunSys.PodstawNullValue(cmbod.SelectedValue, 0);
                        int t_apd2n = FunBaza.ExecuteSelectInt("SELECT user_id_nad2 FROM db_users WHERE user_id = " + t_apd2.ToString(), 0, 0);
                        if (t_apd2n == 0) { t_apd2n = NastepnyUserTak(kom, ParDok.UserIDNad, ParDok.UserIDKon, ParDok.UserIDNad2, ParDok.UserIDNad3, ref ParDok.user_tak, ref ParDok.grupa_tak); }
                        if (t_apd2n > 0) kom_tak = "SELECT u.user_id, '" + skok + "' + COALESCE(g.nazwa,'') + ' / ' +  u.nazwa as unazwa, g.nazwa as gnazwa, 0 as kolejnosc, 0 as kolejnosc2 FROM db_users AS u LEFT JOIN db_users_grupy AS g ON u.grupa_id = g.grupa_id WHERE u.user_id = " + t_apd2n.ToString();
                        if (t_apd2n > 0) ParDok.user_tak_zas = FunBaza.ExecuteSelectInt("SELECT urlop_user_do FROM db_users WHERE user_id = " + t_apd2n.ToString() + " And urlop_user_tak = 1 And urlop_od <= GetDATE() And urlop_do >= '" + DateTime.Now.Date.ToString("s") + "'", -1, -1);
                    }
                    else
                    {
                        int t_apd2n = FunBaza.ExecuteSelectInt("SELECT user_id_nad2 FROM db_users WHERE user_id = " + ParDok.user_id_wpr.ToString(), 0, 0);
                        if (t_apd2n == 0) { t_apd2n = NastepnyUserTak(kom, ParBaza.UserIDNad, ParBaza.UserIDKon, ParDok.UserIDNad2, ParDok.UserIDNad3, ref ParDok.user_tak, ref ParDok.grupa_tak); }
                        if (t_apd2n > 0) kom_tak = "SELECT u.user_id, '" + skok + "' + COALESCE(g.nazwa,'') + ' / ' +  u.nazwa as unazwa, g.nazwa as gnazwa, 0 as kolejnosc, 0 as kolejnosc2 FROM db_users AS u LEFT JOIN db_users_grupy AS g ON u.grupa_id = g.grupa_id WHERE u.user_id = " + t_apd2n.ToString();
                        if (t_apd2n > 0) ParDok.user_tak_zas = FunBaza.ExecuteSelectInt("SELECT urlop_user_do FROM db_users WHERE user_id = " + t_apd2n.ToString() + " And urlop_user_tak = 1 And urlop_od <= GetDATE() And urlop_do >= '" + DateTime.Now.Date.ToString("s") + "'", -1, -1);
                    }
                }
                else if (ParDok.grupa_tak == -5)
                {
                    if (ParBaza.PoleWImieniu)
                    {
                        int t_apd3 = FunSys.PodstawNullValue(cmbod.SelectedValue, 0);
                        int t_apd3n = FunBaza.ExecuteSelectInt("SELECT user_id_nad3 FROM db_users WHERE user_id = " + t_apd3.ToString(), 0, 0);
                        if (t_apd3n == 0) { t_apd3n = NastepnyUserTak(kom, ParDok.UserIDNad, ParDok.UserIDKon, ParDok.UserIDNad2, ParDok.UserIDNad3, ref ParDok.user_tak, ref ParDok.grupa_tak); }
                        if (t_apd3n > 0) kom_tak = "SELECT u.user_id, '" + skok + "' + COALESCE(g.nazwa,'') + ' / ' +  u.nazwa as unazwa, g.nazwa as gnazwa, 0 as kolejnosc, 0 as kolejnosc2 FROM db_users AS u LEFT JOIN db_users_grupy AS g ON u.grupa_id = g.grupa_id WHERE u.user_id = " + t_apd3n.ToString();
                        if (t_apd3n > 0) ParDok.user_tak_zas = FunBaza.ExecuteSelectInt("SELECT urlop_user_do FROM db_users WHERE user_id = " + t_apd3n.ToString() + " And urlop_user_tak = 1 And urlop_od <= GetDATE() And urlop_do >= '" + DateTime.Now.Date.ToString("s") + "'", -1, -1);
                    }
                    else
                    {
                        int t_apd3n = FunBaza.ExecuteSelectInt("SELECT user_id_nad3 FROM db_users WHERE user_id = " + ParDok.user_id_wpr.ToString(), 0, 0);
                        if (t_apd3n == 0) { t_apd3n = NastepnyUserTak(kom, ParBaza.UserIDNad, ParBaza.UserIDKon, ParDok.UserIDNad2, ParDok.UserIDNad3, ref ParDok.user_tak, ref ParDok.grupa_tak); }
                        if (t_apd3n > 0) kom_tak = "SELECT u.user_id, '" + skok + "' + COALESCE(g.nazwa,'') + ' / ' +  u.nazwa as unazwa, g.nazwa as gnazwa, 0 as kolejnosc, 0 as kolejnosc2 FROM db_users AS u LEFT JOIN db_users_grupy AS g ON u.grupa_id = g.grupa_id WHERE u.user_id = " + t_apd3n.ToString();
                        if (t_apd3n > 0) ParDok.user_tak_zas = FunBaza.ExecuteSelectInt("SELECT urlop_user_do FROM db_users WHERE user_id = " + t_apd3n.ToString() + " And urlop_user_tak = 1 And urlop_od <= GetDATE() And urlop_do >= '" + DateTime.Now.Date.ToString("s") + "'", -1, -1);
                    }
                }
                if (ParDok.grupa_tak > 0 & ParDok.user_tak == 0)
                {
                    kom_tak = "SELECT u.user_id, '" + skok + "' + COALESCE(g.nazwa,'') + ' / ' +  u.nazwa as unazwa, g.nazwa as gnazwa, 0 as kolejnosc, 0 as kolejnosc2 FROM db_users AS u LEFT JOIN db_users_grupy AS g ON u.grupa_id = g.grupa_id WHERE u.ukryj = 0 And u.grupa_id = " + ParDok.grupa_tak.ToString();
                    string t_zas_gr = ZastepstwaDlaGrupy(ParDok.grupa_tak);
                    if (t_zas_gr.Length > 0) kom_tak_zas = "SELECT u.user_id, '" + zskok + "' + COALESCE(g.nazwa,'') + ' / ' +  u.nazwa as unazwa, g.nazwa as gnazwa, 0 as kolejnosc, 0 as kolejnosc2 FROM db_users AS u LEFT JOIN db_users_grupy AS g ON u.grupa_id = g.grupa_id WHERE u.user_id IN (" + t_zas_gr + ") ";
                }
                else if (ParDok.user_tak_zas > 0) kom_tak_zas = "SELECT u.user_id, '" + zskok + "' + COALESCE(g.nazwa,'') + ' / ' +  u.nazwa as unazwa, g.nazwa as gnazwa, 0 as kolejnosc, 0 as kolejnosc2 FROM db_users AS u LEFT JOIN db_users_grupy AS g ON u.grupa_id = g.grupa_id WHERE u.user_id = " + ParDok.user_tak_zas.ToString();
             }
            else if (ParDok.user_tak > 0) {
                // par_users_dobez holds ids with a trailing "b"; when it is exactly this approver,
                // '>' becomes '|' in the marker, e.g. "---> " becomes "---| ".
                if (ParDok.user_tak.ToString() + "b" == par_users_dobez) skok = skok.Replace(">", "|");
                kom_tak = "SELECT u.user_id, '" + skok + "' + COALESCE(g.nazwa,'') + ' / ' +  u.nazwa as unazwa, g.nazwa as gnazwa, 0 as kolejnosc, 0 as kolejnosc2 FROM db_users AS u LEFT JOIN db_users_grupy AS g ON u.grupa_id = g.grupa_id WHERE u.user_id = " + ParDok.user_tak.ToString();
                if (ParDok.user_tak_zas > 0) kom_tak_zas = "SELECT u.user_id, '" + zskok + "' + COALESCE(g.nazwa,'') + ' / ' +  u.nazwa as unazwa, g.nazwa as gnazwa, 0 as kolejnosc, 0 as kolejnosc2 FROM db_users AS u LEFT JOIN db_users_grupy AS g ON u.grupa_id = g.grupa_id WHERE u.user_id = " + ParDok.user_tak_zas.ToString();
            }

            string kom_nie = "";
            string kom_nie_zas = "";
            // A return target exists only after the first step, since a new document has nowhere
            // to go back to.
            if (par_obieg > 0)
            {
                // A forced transfer builds no return entry, so the document cannot be sent back.
                if (ParDok.user_nie == 0 & ParDok.wymag_tak == false)
                {
                    if (ParDok.grupa_nie == 0) kom_nie = "SELECT u.user_id, '" + gskok + "' + COALESCE(g.nazwa,'') + ' / ' +  u.nazwa as unazwa, g.nazwa as gnazwa, 1 as kolejnosc, 1 as kolejnosc2 FROM db_users AS u LEFT JOIN db_users_grupy AS g ON u.grupa_id = g.grupa_id WHERE u.user_id != " + ParBaza.UserID.ToString() + " And u.user_id = " + ParDok.user_id_wpr.ToString();
                    else if (ParDok.grupa_nie == -1) kom_nie = "SELECT u.user_id, '" + gskok + "' + COALESCE(g.nazwa,'') + ' / ' +  u.nazwa as unazwa, g.nazwa as gnazwa, 1 as kolejnosc, 1 as kolejnosc2 FROM db_users AS u LEFT JOIN db_users_grupy AS g ON u.grupa_id = g.grupa_id WHERE u.user_id != " + ParBaza.UserID.ToString() + " And u.user_id = " + ParDok.user_id_wpr.ToString();
                    else if (ParDok.grupa_nie == -2)
                    {
                        int t_apdn = FunBaza.ExecuteSelectInt("SELECT user_id_nad FROM db_users WHERE user_id = " + ParDok.user_id_wpr.ToString(), 0, 0);
                        if (t_apdn > 0) kom_nie = "SELECT u.user_id, '" + gskok + "' + COALESCE(g.nazwa,'') + ' / ' +  u.nazwa as unazwa, g.nazwa as gnazwa, 1 as kolejnosc, 1 as kolejnosc2 FROM db_users AS u LEFT JOIN db_users_grupy AS g ON u.grupa_id = g.grupa_id WHERE u.user_id = " + t_apdn.ToString();
                        if (t_apdn > 0) ParDok.user_nie_zas = FunBaza.ExecuteSelectInt("SELECT urlop_user_do FROM db_users WHERE user_id = " + t_apdn.ToString() + " And urlop_user_tak = 1 And urlop_od <= GetDATE() And urlop_do >= '" + DateTime.Now.Date.ToString("s") + "'", -1, -1);
                    }
                    else if (ParDok.grupa_nie == -3)
                    {
                        int t_apkn = FunBaza.ExecuteSelectInt("SELECT user_id_kon FROM db_users WHERE user_id = " + ParDok.user_id_wpr.ToString(), 0, 0);
                        if (t_apkn > 0) kom_nie = "SELECT u.user_id, '" + gskok + "' + COALESCE(g.nazwa,'') + ' / ' +  u.nazwa as unazwa, g.nazwa as gnazwa, 1 as kolejnosc, 1 as kolejnosc2 FROM db_users AS u LEFT JOIN db_users_grupy AS g ON u.grupa_id = g.grupa_id WHERE u.user_id = " + t_apkn.ToString();
                        if (t_apkn > 0) ParDok.user_nie_zas = FunBaza.ExecuteSelectInt("SELECT urlop_user_do FROM db_users WHERE user_id = " + t_apkn.ToString() + " And urlop_user_tak = 1 And urlop_od <= GetDATE() And urlop_do >= '" + DateTime.Now.Date.ToString("s") + "'", -1, -1);
                    }
                    if (ParDok.grupa_nie > 0 & ParDok.user_nie == 0) kom_nie = "SELECT u.user_id, '" + gskok + "' + COALESCE(g.nazwa,'') + ' / ' +  u.nazwa as unazwa, g.nazwa as gnazwa, 1 as kolejnosc, 1 as kolejnosc2 FROM db_users AS u LEFT JOIN db_users_grupy AS g ON u.grupa_id = g.grupa_id WHERE u.grupa_id = " + ParDok.grupa_nie.ToString();
                    if (ParDok.user_nie_zas > 0 & ParDok.user_nie_zas != ParBaza.UserID) kom_nie_zas = "SELECT u.user_id, '" + zgskok + "' + COALESCE(g.nazwa,'') + ' / ' +  u.nazwa as unazwa, g.nazwa as gnazwa, 1 as kolejnosc, 1 as kolejnosc2 FROM db_users AS u LEFT JOIN db_users_grupy AS g ON u.grupa_id = g.grupa_id WHERE u.user_id = " + ParDok.user_nie_zas.ToString();
                }
                else if (ParDok.user_nie > 0)
                {
                    kom_nie = "SELECT u.user_id, '" + gskok + "' + COALESCE(g.nazwa,'') + ' / ' +  u.nazwa as unazwa, g.nazwa as gnazwa, 1 as kolejnosc, 1 as kolejnosc2 FROM db_users AS u LEFT JOIN db_users_grupy AS g ON u.grupa_id = g.grupa_id WHERE u.user_id = " + ParDok.user_nie.ToString();
                    if (ParDok.user_nie_zas > 0) kom_nie_zas = "SELECT u.user_id, '" + zgskok + "' + COALESCE(g.nazwa,'') + ' / ' +  u.nazwa as unazwa, g.nazwa as gnazwa, 1 as kolejnosc, 1 as kolejnosc2 FROM db_users AS u LEFT JOIN db_users_grupy AS g ON u.grupa_id = g.grupa_id WHERE u.user_id = " + ParDok.user_nie_zas.ToString();
                }
            }

            // Other allowed users come last (kolejnosc 3). The holder of the document is left out
            // of this list.
            string kom_di_war = " WHERE 1 = 1 ";
            if (ParDok.user_id_ma == ParBaza.UserID)  kom_di_war = " WHERE u.user_id != " + ParBaza.UserID.ToString() + " ";
            // A UserDoUser of empty or "wszystkie", or "bezakcept" passed in, leaves every user
            // allowed; otherwise only ids in par_users_do are listed. par_users_do must not be
            // empty or the IN list is invalid SQL.
            if ((ParBaza.UserDoUser == "" | ParBaza.UserDoUser == "wszystkie" | par_users_dobez == "bezakcept") == false) 
            {
                if (par_users_dobez == "" ) kom_di_war = kom_di_war + " And u.user_id IN (" + par_users_do + ") ";
                else {
                    // Strips every "b", e.g. "12b,15b" becomes "12,15". These users are moved out
                    // of the main list and added back through the UNION with kolejnosc2 4, so they
                    // sort after the others.
                    par_users_dobez = par_users_dobez.Replace("b", "");
                    kom_di_war = kom_di_war + " And u.user_id IN (" + par_users_do + ") And u.user_id NOT IN (" + par_users_dobez + ") ";
                    kom_di_war = kom_di_war + " UNION SELECT u2.user_id, '  -> ' + COALESCE(g2.nazwa,'') + ' / ' +  u2.nazwa, g2.nazwa, 3 as kolejnosc, 4 as kolejnosc2 FROM db_users AS u2 LEFT JOIN db_users_grupy AS g2 ON u2.grupa_id = g2.grupa_id WHERE u2.user_id IN (" + par_users_dobez + ") ";
                }
            }
            string kom_di = "SELECT u.user_id, '  -> ' + COALESCE(g.nazwa,'') + ' / ' +  u.nazwa as unazwa, g.nazwa as gnazwa, 3 as kolejnosc, 3 as kolejnosc2 FROM db_users AS u LEFT JOIN db_users_grupy AS g ON u.grupa_id = g.grupa_id " + kom_di_war;
            // With a forced transfer only rows with stage -1 stay in the step lists, and the
            // other-users list is dropped unless this is a first registration.
            if (ParDok.wymag_tak)
            {
                kom_cor = kom_cor + " And o.etap_lp = -1 ";
                kom_gr = kom_gr + " And o.etap_lp = -1 ";
                if (ParDok.wstepna_rejestracja == false) kom_di = "";
            }

            // UNION removes duplicate rows, but the same user can still appear more than once with
            // different markers or order keys.
            kom = kom_cor + " UNION " + kom_gr;
            if (kom_tak.Length > 0) kom = kom + " UNION " + kom_tak;
            if (kom_tak_zas.Length > 0) kom = kom + " UNION " + kom_tak_zas;
            if (kom_nie.Length > 0) kom = kom + " UNION " + kom_nie;
            if (kom_nie_zas.Length > 0) kom = kom + " UNION " + kom_nie_zas;
            if (kom_di.Length > 0) kom = kom + " UNION " + kom_di;
            // On first registration the list holds only the other allowed users and all routing
            // parts are dropped.
            if (ParDok.wstepna_rejestracja) kom = kom_di;
            if (kom.Length > 0) kom = kom + " ORDER BY kolejnosc, kolejnosc2, gnazwa, unazwa ";

            // After the query is built, a relative role with no resolved user is turned into the
            // holder's id; this may be 0 when the holder is not set, so later code must not take
            // user_tak 0 here as a group.
            if (ParBaza.PoleWImieniu)
            {
                if (ParDok.user_tak == 0 & ParDok.grupa_tak == -2) ParDok.user_tak = ParDok.UserIDNad;
                if (ParDok.user_tak == 0 & ParDok.grupa_tak == -3) ParDok.user_tak = ParDok.UserIDKon;
                if (ParDok.user_tak == 0 & ParDok.grupa_tak == -4) ParDok.user_tak = ParDok.UserIDNad2;
                if (ParDok.user_tak == 0 & ParDok.grupa_tak == -5) ParDok.user_tak = ParDok.UserIDNad3;
            }
            else
            {
                if (ParDok.user_tak == 0 & ParDok.grupa_tak == -2) ParDok.user_tak = ParBaza.UserIDNad;
                if (ParDok.user_tak == 0 & ParDok.grupa_tak == -3) ParDok.user_tak = ParBaza.UserIDKon;
                if (ParDok.user_tak == 0 & ParDok.grupa_tak == -4) ParDok.user_tak = ParBaza.UserIDNad2;
                if (ParDok.user_tak == 0 & ParDok.grupa_tak == -5) ParDok.user_tak = ParBaza.UserIDNad3;
            }
            return kom;
        }
    }
}
