/*
 * Builds the navigation TreeView menus from OLE DB queries, and holds the document numbering,
 * e-mail notification, record copying and circulation update routines that work on the same
 * tables. Each public TreeMenu* builder clears a parent node, opens its own connection, reads
 * grouped rows, and lends that open connection to private *Sub helpers, which add children and
 * report a matching node back through a ref parameter. Node tags encode two kind letters, a
 * category or "x" letter and an id, such as "rdx12", "ruo15" or "rdx12_7". TreeMenuNodeTag,
 * TreeMenuNodeStatus, TreeMenuSelectNode and the count refresh all parse that format, so it has to
 * stay stable. Count suffixes such as " (5)" come from RejestrLiczbaDok, and
 * TreeMenuLiczbaDokumentowOdswiez strips and recomputes them later.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.OleDb;

namespace DMSForms
{
    class FunProg
    {
        /// <summary>
        /// Rebuilds the children of par_node from for_rejestry and for_rejestry_grupy, selects the
        /// node whose tag equals par_selected, and restores expansion state from lista. The
        /// connection opened here is passed to TreeMenuRejestrySub and TreeMenuRejestryDok, which
        /// run their own commands on it while the outer reader is still being read.
        /// </summary>
        public static void TreeMenuRejestry(TreeView view, TreeNode par_node, string par_selected, List<string> lista)
        {
            // Declared before the connection and the try block so that the catch block can pass
            // the last query text built here to FunSys.ErrorHandler. Queries built inside the
            // helper methods live in their own locals and are not reported this way.
            string query = "";
        
            OleDbConnection connection = new OleDbConnection(ParBaza.BazaConStr);
            connection.Open();
            try
            {
                TreeNode node_selected = null;
                // Clearing first makes every call a full rebuild, so calling it again does not
                // duplicate nodes.
                par_node.Nodes.Clear();

                string rejestry = "";
                // ListaId keeps only the numeric entries of the user's comma list. A marker such
                // as "wszystkie", or an empty string, therefore yields "" here.
                string dosrejestry = ListaId(ParBaza.UserDosRejestry);
                // Single | evaluates both operands. Either the "wszystkie" marker or admin mode
                // means no row filter is added to the query.
                if (ParBaza.UserDosRejestry == "wszystkie" | ParProg.TrybAdmin)
                {
                    rejestry = "";
                }
                else if(dosrejestry.Length == 0)
                {
                    // With no numeric access entries, both halves of the query are restricted to
                    // rej_id -1 instead of being left unfiltered.
                    rejestry = "And for_rejestry.rej_id = -1 ";
                }
                else
                {
                    // Example: UserDosRejestry " 3, 7,x" gives dosrejestry "3,7" and the fragment
                    // "And for_rejestry.rej_id in (3,7)". The same fragment is later appended to
                    // the per-group query in TreeMenuRejestrySub.
                    rejestry = "And for_rejestry.rej_id in (" + dosrejestry + ")";
                }     

                // Both halves of the union carry the filter. Ungrouped rows (grupa_id 0) are
                // tagged 'rd', and each group is joined to its rows and tagged 'gd', so a group
                // appears only when at least one of its rows passes. Ordering by rodzaj puts every
                // 'gd' row before the 'rd' rows, then sorts by name. The second column holds
                // rej_id for 'rd' rows and grupa_id for 'gd' rows.
                query = "SELECT 'rd' AS rodzaj, rej_id, nazwa, dokumenty FROM for_rejestry WHERE grupa_id = 0 " + rejestry + " UNION SELECT DISTINCT 'gd', for_rejestry_grupy.grupa_id, for_rejestry_grupy.nazwa,'' FROM for_rejestry_grupy, for_rejestry WHERE for_rejestry_grupy.grupa_id = for_rejestry.grupa_id " + rejestry + " ORDER BY rodzaj, nazwa";
                if (ParProg.TrybAdmin)
                {
                    // Admin mode drops the access filter and uses a LEFT JOIN, so groups without
                    // any for_rejestry rows are listed as well.
                    query = "SELECT 'rd' AS rodzaj, rej_id, nazwa, dokumenty FROM for_rejestry WHERE grupa_id = 0 UNION SELECT DISTINCT 'gd', for_rejestry_grupy.grupa_id, for_rejestry_grupy.nazwa,'' FROM for_rejestry_grupy LEFT JOIN for_rejestry ON for_rejestry_grupy.grupa_id = for_rejestry.grupa_id ORDER BY rodzaj, nazwa";
                }
                OleDbCommand command = new OleDbCommand(query, connection);
                OleDbDataReader reader = command.ExecuteReader();
                while (reader.Read())
                {
                    // reader[0] is the literal rodzaj column ('rd' or 'gd'). The branches below
                    // depend on it.
                    TreeNode node = par_node.Nodes.Add(reader["Nazwa"].ToString());
                    // The tag is rodzaj + "x" + id. For example, a group with grupa_id 4 gives
                    // "gdx4" and a row with rej_id 12 gives "rdx12". par_selected must use the
                    // same format to match.
                    node.Tag = reader[0].ToString() + "x" + reader["rej_id"].ToString();
                    if (reader[0].ToString() == "gd")
                    {
                        node.ForeColor = System.Drawing.Color.Gray;
                        System.Drawing.Font font_s = new System.Drawing.Font(view.Font, System.Drawing.FontStyle.Bold);
                        node.NodeFont = font_s;
                    }
                    // When several nodes match, the last one seen wins, both here and inside the
                    // helpers through the ref parameter.
                    if (node.Tag.ToString() == par_selected)
                    {
                        node_selected = node;
                    }
                    if (reader[0].ToString() == "gd")
                    {
                        // Group rows receive their member rows from TreeMenuRejestrySub, which
                        // reuses the same access fragment. The id read here is the group's
                        // grupa_id.
                        TreeMenuRejestrySub(node, reader["rej_id"].ToString(), connection, par_selected, ref node_selected, rejestry, lista);
                    }
                    else if (ParProg.TreeMenuDokPokaz & !ParProg.TrybAdmin)
                    {
                        // Ungrouped rows get document children only outside admin mode and only
                        // when TreeMenuDokPokaz is on. The dokumenty column supplies the comma
                        // list of dok_id values.
                        TreeMenuRejestryDok(node, reader["dokumenty"].ToString(), connection, par_selected, ref node_selected, rejestry, lista);
                    }
                    // Expansion rule used throughout this class: lista holds node paths with "0"
                    // appended. A node is collapsed when IndexOf returns a positive index.
                    // Otherwise it is expanded whenever lista has any entries, and left as it is
                    // when lista is empty.
                    if (lista.IndexOf(node.FullPath + "0") > 0)
                    {
                        node.Collapse();
                    }
                    else if (lista.Count > 0)
                    {
                        node.Expand();
                    }
                }
                // Selection is applied only after every node exists, so the match can sit at any
                // depth.
                if (node_selected != null)
                {
                    view.SelectedNode = node_selected;
                }


                // Reader and connection are closed here, inside the try block, once the tree is
                // complete.
                reader.Close();
                connection.Close();
            }
            catch (Exception ex)
            {
                // Any failure in the queries or tree updates is reported with the menu caption and
                // the last query text, and is not passed on to the caller.
                FunSys.ErrorHandler(ex, "Błąd odczytu menu Rejestry", query);
            }
        }

        /// <summary>
        /// Adds the for_rejestry rows of one group under par_node, each tagged "rdx" + rej_id, and
        /// optionally their document children. par_dostep is the caller's access fragment, appended
        /// directly after the group id; an unrestricted caller passes "". node_selected is updated
        /// in place for the caller.
        /// </summary>
        private static void TreeMenuRejestrySub(TreeNode par_node, string par_id, OleDbConnection par_con, string par_idselected, ref TreeNode node_selected, string par_dostep, List<string> lista)
        {
            // Example: par_id "4" with an empty par_dostep gives "SELECT * FROM for_rejestry WHERE
            // grupa_id = 4 ORDER BY nazwa".
            string query = "SELECT * FROM for_rejestry WHERE grupa_id = " + par_id + par_dostep + " ORDER BY nazwa";
            OleDbCommand command = new OleDbCommand(query, par_con);
            OleDbDataReader reader = command.ExecuteReader();
            while (reader.Read())
            {
                TreeNode node = par_node.Nodes.Add( reader["Nazwa"].ToString());
                node.Tag = "rdx" + reader["rej_id"].ToString();
                if (node.Tag.ToString() == par_idselected)
                {
                    node_selected = node;
                }

                // Same condition as in the caller: document children are added only outside admin
                // mode and when TreeMenuDokPokaz is on.
                if (ParProg.TreeMenuDokPokaz & !ParProg.TrybAdmin)
                {
                    TreeMenuRejestryDok(node, reader["dokumenty"].ToString(), par_con, par_idselected, ref node_selected,  par_dostep, lista);
                }
            }
            // The group node's own expansion is decided here, after its children exist. The caller
            // then applies the same lista rule to that node again.
            if (lista.IndexOf(par_node.FullPath + "0") > 0)
            {
                par_node.Collapse();
            }
            else if (lista.Count > 0)
            {
                par_node.Expand();
            }
            // Only the reader is closed here; the connection belongs to the caller and stays open.
            reader.Close();
        }

        /// <summary>
        /// Adds the slo_dokumenty rows named in par_docs under one row node. Each child tag extends
        /// the parent tag with "_" and the dok_id. For example, parent "rdx12" and dok_id 7 give
        /// "rdx12_7", which TreeMenuNodeTag and TreeMenuNodeStatus split back into "rdx12" and 7.
        /// </summary>
        private static void TreeMenuRejestryDok(TreeNode par_node, string par_docs, OleDbConnection par_con, string par_idselected, ref TreeNode node_selected,  string par_dostep, List<string> lista)
        {
            // An empty list, or one with no numeric entry left after ListaId, ends the call before
            // any query runs, which avoids building an empty in-list.
            if (par_docs.Length == 0)
            {
                return;
            }
            string docs = ListaId(par_docs);
            if (docs.Length == 0)
            {
                return;
            }

            // Example: par_docs "5, 9" becomes "5,9", giving "dok_id in (5,9)". Children are
            // ordered by nazwa, not by list order.
            string query = "SELECT * FROM slo_dokumenty WHERE dok_id in (" + docs + ") ORDER BY nazwa";
            OleDbCommand command = new OleDbCommand(query, par_con);
            OleDbDataReader reader = command.ExecuteReader();
            while (reader.Read())
            {
                TreeNode node = par_node.Nodes.Add(reader["Nazwa"].ToString());
                node.Tag = par_node.Tag + "_" + reader["dok_id"].ToString();
                if (node.Tag.ToString() == par_idselected)
                {
                    node_selected = node;
                }
            }
            // The row node's expansion is set here with the same lista rule, after its document
            // children are added.
            if (lista.IndexOf(par_node.FullPath + "0") > 0)
            {
                par_node.Collapse();
            }
            else if (lista.Count > 0)
            {
                par_node.Expand();
            }
            reader.Close();
        }

        /// <summary>
        /// Rebuilds the user menu under par_node from db_users and db_users_grupy. When
        /// TreeMenuWyodrebnij is on, the logged-in user is first added as a separate bold "(ja)"
        /// node and excluded from the list below. Otherwise that user appears within the list with
        /// the same marker. User nodes can get six category children, from "Wprowadzone" to
        /// "Zakończone", with count suffixes. Group nodes get their members and, when enabled, six
        /// group-wide categories.
        /// </summary>
        public static void TreeMenuUzytkownicy(TreeView view, TreeNode par_node, string par_selected, List<string> lista)
        {
            string query = "";
            OleDbConnection connection = new OleDbConnection(ParBaza.BazaConStr);
            connection.Open();
            try
            {
                TreeNode node_selected = null;
                par_node.Nodes.Clear();
                if (ParProg.TreeMenuWyodrebnij)
                {
                    // TekstSql doubles apostrophes so that the login can sit inside the quoted
                    // literal.
                    query = "SELECT * FROM db_users WHERE login = '" + TekstSql(ParBaza.UserLogin) + "'";
                    OleDbCommand command0 = new OleDbCommand(query, connection);
                    OleDbDataReader reader0 = command0.ExecuteReader();
                    if (reader0.Read())
                    {
                        // The own node uses the same "rux" + user_id tag as user rows in the main
                        // list. Matching par_selected therefore finds it the same way.
                        TreeNode node0 = par_node.Nodes.Add(reader0["Nazwa"].ToString()+" (ja)");
                        node0.Tag = "rux" + reader0["user_id"].ToString();
                        System.Drawing.Font font_b = new System.Drawing.Font(view.Font, System.Drawing.FontStyle.Bold);
                        node0.NodeFont = font_b;
                        if (node0.Tag.ToString() == par_selected)
                        {
                            node_selected = node0;
                        }
                        // Category tags are "ruw", "ruo", "rum", "rud", "rub" and "rup" followed
                        // by the user_id. The third letter is the category code that
                        // TreeMenuLiczbaDokumentowSub turns back into the RejestrLiczbaDok option
                        // passed here ("w", "o", "m", "d", "b", "p"). Counts use ParBaza.UserID,
                        // which is the user of this row.
                        if (ParProg.TreeMenuMojeOpcje & !ParProg.TrybAdmin)
                        {
                            TreeNode node1 = node0.Nodes.Add("Wprowadzone" + RejestrLiczbaDok(ParProg.TreeMenuMojeLiczba, ParBaza.UserID, "w", ""));
                            node1.Tag = "ruw" + reader0["user_id"].ToString();
                            if (node1.Tag.ToString() == par_selected)
                            {
                                node_selected = node1;
                            }
                            TreeNode node2 = node0.Nodes.Add("Mam do odbioru" + RejestrLiczbaDok(ParProg.TreeMenuMojeLiczba, ParBaza.UserID, "o", ""));
                            node2.Tag = "ruo" + reader0["user_id"].ToString();
                            if (ParProg.TreeMenuMojeDoGrupy)
                            {
                                // With TreeMenuMojeDoGrupy on, "Mam do odbioru" gets one child for
                                // each group of the users currently holding the documents that
                                // wait for this user.
                                TreeMenuDoGrupySub(node2, (int)reader0["user_id"], par_selected, connection);
                            }
                            if (node2.Tag.ToString() == par_selected)
                            {
                                node_selected = node2;
                            }

                            TreeNode node3 = node0.Nodes.Add("Posiadam" + RejestrLiczbaDok(ParProg.TreeMenuMojeLiczba, ParBaza.UserID, "m", ""));
                            node3.Tag = "rum" + reader0["user_id"].ToString();
                            if (ParProg.TreeMenuMojeMaGrupy)
                            {
                                // With TreeMenuMojeMaGrupy on, "Posiadam" gets one child for each
                                // group of the senders of the documents this user holds and has
                                // not passed on.
                                TreeMenuMaGrupySub(node3, (int)reader0["user_id"], par_selected, connection);
                            }
                            if (node3.Tag.ToString() == par_selected)
                            {
                                node_selected = node3;
                            }
                            TreeNode node4 = node0.Nodes.Add("Zadysponowane" + RejestrLiczbaDok(ParProg.TreeMenuMojeLiczba, ParBaza.UserID, "d", ""));
                            node4.Tag = "rud" + reader0["user_id"].ToString();
                            if (node4.Tag.ToString() == par_selected)
                            {
                                node_selected = node4;
                            }
                            TreeNode node5 = node0.Nodes.Add("W obiegu" + RejestrLiczbaDok(ParProg.TreeMenuMojeLiczba, ParBaza.UserID, "b", ""));
                            node5.Tag = "rub" + reader0["user_id"].ToString();
                            if (node5.Tag.ToString() == par_selected)
                            {
                                node_selected = node5;
                            }
                            TreeNode node6 = node0.Nodes.Add("Zakończone" + RejestrLiczbaDok(ParProg.TreeMenuMojeLiczba, ParBaza.UserID, "p", ""));
                            node6.Tag = "rup" + reader0["user_id"].ToString();
                            if (node6.Tag.ToString() == par_selected)
                            {
                                node_selected = node6;
                            }

                            // The own node's state is looked up with par_node's path. node0 is
                            // expanded whenever no match is found, even when lista is empty.
                            if (lista.IndexOf(par_node.FullPath + "0") > 0)
                            {
                                node0.Collapse();
                            }
                            else
                            {
                                node0.Expand();
                            }
                        }
                    }
                    // reader0 is closed before the main query opens its reader on the same
                    // connection.
                    reader0.Close();
                }

                string uzytkownicy = "";
                string tmpwarunek = "";
                string dosuser = ListaId(ParBaza.UserDosUser);
                // Same rule as the other menu: the "wszystkie" marker or admin mode means no user
                // filter.
                if (ParBaza.UserDosUser == "wszystkie" | ParProg.TrybAdmin)
                {
                    uzytkownicy = "";
                }
                else if (dosuser.Length == 0)
                {
                    // With no numeric access entries, the filter is -1 when the own node is
                    // already shown on its own. Otherwise it is the user's own id, so the list
                    // still contains that user.
                    uzytkownicy = "And db_users.user_id = -1";
                    if (!ParProg.TreeMenuWyodrebnij)
                    {
                        uzytkownicy = "And db_users.user_id = " + ParBaza.UserID.ToString();
                    }
                }
                else
                {
                    // Example: with dosuser "5,9" and UserID 3, the fragment is "in (5,9)" when
                    // TreeMenuWyodrebnij is on and "in (5,9,3)" when it is off.
                    uzytkownicy = "And db_users.user_id in (" + dosuser + ")";
                    if (!ParProg.TreeMenuWyodrebnij)
                    {
                        uzytkownicy = "And db_users.user_id in (" + dosuser + "," + ParBaza.UserID.ToString() + ")";
                    }
                }

                if (ParProg.TreeMenuWyodrebnij)
                {
                    // '@userlogin' is a placeholder. It is replaced once the query text is final,
                    // and again inside TreeMenuUzytkownicySub, which receives this fragment. It
                    // keeps the separately shown own row out of the list.
                    tmpwarunek = " and login != '@userlogin' ";
                }
                // The first half returns ungrouped users (grupa_id 0) without bezmenu, tagged
                // 'ru'. The second half returns groups with at least one db_users row passing the
                // access fragment, tagged 'gu'. Because 'gu' sorts before 'ru', groups come first.
                // The fourth column is bezmenu for users and the literal 1 for groups.
                query = "SELECT 'ru' AS rodzaj, user_id, nazwa, bezmenu FROM db_users WHERE grupa_id = 0 "+tmpwarunek + uzytkownicy + " and bezmenu = 0 UNION SELECT DISTINCT 'gu', db_users_grupy.grupa_id, db_users_grupy.nazwa, 1 FROM db_users_grupy, db_users WHERE db_users_grupy.grupa_id = db_users.grupa_id " + uzytkownicy + " ORDER BY rodzaj, nazwa";
                if (ParProg.TrybAdmin)
                {
                    // The admin query has no access filter and always leaves the current login out
                    // of the ungrouped rows. Its LEFT JOIN lists groups without members. With
                    // TreeMenuWyodrebnij, the WHERE clause drops the own row from the join, and
                    // the IS null test keeps groups that have no members.
                    string tmpadmin = "";
                    if (ParProg.TreeMenuWyodrebnij)
                    {
                        tmpadmin = " WHERE ( db_users.user_id != " + ParBaza.UserID.ToString() + " or db_users.user_id IS null ) ";
                    }
                    query = "SELECT 'ru' AS rodzaj, user_id, nazwa FROM db_users WHERE grupa_id = 0 and login != '@userlogin' and bezmenu = 0 UNION SELECT DISTINCT 'gu', db_users_grupy.grupa_id, db_users_grupy.nazwa FROM db_users_grupy LEFT JOIN db_users ON db_users_grupy.grupa_id = db_users.grupa_id " + tmpadmin + " ORDER BY rodzaj, nazwa";
                }
                // Single substitution point for the placeholder, whichever query was chosen. The
                // login is escaped with TekstSql.
                query = query.Replace("@userlogin", TekstSql(ParBaza.UserLogin));

                OleDbCommand command = new OleDbCommand(query, connection);
                OleDbDataReader reader = command.ExecuteReader();
                while (reader.Read())
                {
                    TreeNode node;
                    // Group rows are drawn gray and bold. The own user row is drawn bold with the
                    // "(ja)" marker, and other users are drawn plain.
                    if (reader[0].ToString() == "gu")
                    {
                        node = par_node.Nodes.Add(reader["Nazwa"].ToString());
                        node.ForeColor = System.Drawing.Color.Gray;
                        System.Drawing.Font font_s = new System.Drawing.Font(view.Font, System.Drawing.FontStyle.Bold);
                        node.NodeFont = font_s;
                    }
                    else if ((int)reader["user_id"] == ParBaza.UserID)
                    {
                        // The (int) unboxing needs user_id to come back as a 32-bit integer;
                        // another numeric type throws InvalidCastException. 'gu' rows never reach
                        // this cast, because the first branch takes them.
                        node = par_node.Nodes.Add(reader["Nazwa"].ToString()+" (ja)");
                        System.Drawing.Font font_b = new System.Drawing.Font(view.Font, System.Drawing.FontStyle.Bold);
                        node.NodeFont = font_b;
                    }
                    else 
                    {
                        node = par_node.Nodes.Add(reader["Nazwa"].ToString());
                    }
                    // Tag example: a 'gu' row for group 2 gives "gux2", and a 'ru' row for user 15
                    // gives "rux15".
                    node.Tag = reader[0].ToString() + "x" + reader["user_id"].ToString();
                    if (node.Tag.ToString() == par_selected)
                    {
                        node_selected = node;
                    }
                    // Non-short-circuit & evaluates every operand for each row, including the
                    // (int) cast, which on 'gu' rows reads the grupa_id held in that column. The
                    // own user gets the TreeMenuMojeOpcje categories here, other users get the
                    // TreeMenuInniOpcje categories below, and groups get members and group
                    // categories last.
                    if (reader[0].ToString() == "ru" & (int)reader["user_id"] == ParBaza.UserID & ParProg.TreeMenuMojeOpcje & !ParProg.TrybAdmin)
                    {
                        TreeNode node1 = node.Nodes.Add("Wprowadzone" + RejestrLiczbaDok(ParProg.TreeMenuMojeLiczba, ParBaza.UserID, "w", ""));
                        node1.Tag = "ruw" + reader["user_id"].ToString();
                        if (node1.Tag.ToString() == par_selected)
                        {
                            node_selected = node1;
                        }
                        TreeNode node2 = node.Nodes.Add("Mam do odbioru" + RejestrLiczbaDok(ParProg.TreeMenuMojeLiczba, ParBaza.UserID, "o", ""));
                        node2.Tag = "ruo" + reader["user_id"].ToString();
                        if (ParProg.TreeMenuMojeDoGrupy)
                        {
                            // Only the own "Mam do odbioru" node in the main list can be split per
                            // group. In this branch, "Posiadam" gets no per-group children.
                            TreeMenuDoGrupySub(node2, (int)reader["user_id"], par_selected, connection);
                        }
                        if (node2.Tag.ToString() == par_selected)
                        {
                            node_selected = node2;
                        }
                        TreeNode node3 = node.Nodes.Add("Posiadam" + RejestrLiczbaDok(ParProg.TreeMenuMojeLiczba, ParBaza.UserID, "m", ""));
                        node3.Tag = "rum" + reader["user_id"].ToString();
                        if (node3.Tag.ToString() == par_selected)
                        {
                            node_selected = node3;
                        }
                        TreeNode node4 = node.Nodes.Add("Zadysponowane" + RejestrLiczbaDok(ParProg.TreeMenuMojeLiczba,ParBaza.UserID, "d", ""));
                        node4.Tag = "rud" + reader["user_id"].ToString();
                        if (node4.Tag.ToString() == par_selected)
                        {
                            node_selected = node4;
                        }
                        TreeNode node5 = node.Nodes.Add("W obiegu" + RejestrLiczbaDok(ParProg.TreeMenuMojeLiczba, ParBaza.UserID, "b", ""));
                        node5.Tag = "rub" + reader["user_id"].ToString();
                        if (node5.Tag.ToString() == par_selected)
                        {
                            node_selected = node5;
                        }
                        TreeNode node6 = node.Nodes.Add("Zakończone" + RejestrLiczbaDok(ParProg.TreeMenuMojeLiczba, ParBaza.UserID, "p", ""));
                        node6.Tag = "rup" + reader["user_id"].ToString();
                        if (node6.Tag.ToString() == par_selected)
                        {
                            node_selected = node6;
                        }
                    }
                    else if (reader[0].ToString() == "ru" & !((int)reader["user_id"] == ParBaza.UserID) & ParProg.TreeMenuInniOpcje & !ParProg.TrybAdmin)
                    {
                        // Other users' categories take their counts from TreeMenuInniLiczba and
                        // that user's own id, and use the third-person texts "Ma do odbioru" and
                        // "Posiada". They never get per-group children.
                        TreeNode node1 = node.Nodes.Add("Wprowadzone" + RejestrLiczbaDok(ParProg.TreeMenuInniLiczba, (int)reader["user_id"], "w", ""));
                        node1.Tag = "ruw" + reader["user_id"].ToString();
                        if (node1.Tag.ToString() == par_selected)
                        {
                            node_selected = node1;
                        }
                        TreeNode node2 = node.Nodes.Add("Ma do odbioru" + RejestrLiczbaDok(ParProg.TreeMenuInniLiczba, (int)reader["user_id"], "o", ""));
                        node2.Tag = "ruo" + reader["user_id"].ToString();
                        if (node2.Tag.ToString() == par_selected)
                        {
                            node_selected = node2;
                        }
                        TreeNode node3 = node.Nodes.Add("Posiada" + RejestrLiczbaDok(ParProg.TreeMenuInniLiczba, (int)reader["user_id"], "m", ""));
                        node3.Tag = "rum" + reader["user_id"].ToString();
                        if (node3.Tag.ToString() == par_selected)
                        {
                            node_selected = node3;
                        }
                        TreeNode node4 = node.Nodes.Add("Zadysponowane" + RejestrLiczbaDok(ParProg.TreeMenuInniLiczba, (int)reader["user_id"], "d", ""));
                        node4.Tag = "rud" + reader["user_id"].ToString();
                        if (node4.Tag.ToString() == par_selected)
                        {
                            node_selected = node4;
                        }
                        TreeNode node5 = node.Nodes.Add("W obiegu" + RejestrLiczbaDok(ParProg.TreeMenuInniLiczba, (int)reader["user_id"], "b", ""));
                        node5.Tag = "rub" + reader["user_id"].ToString();
                        if (node5.Tag.ToString() == par_selected)
                        {
                            node_selected = node5;
                        }
                        TreeNode node6 = node.Nodes.Add("Zakończone" + RejestrLiczbaDok(ParProg.TreeMenuInniLiczba, (int)reader["user_id"], "p", ""));
                        node6.Tag = "rup" + reader["user_id"].ToString();
                        if (node6.Tag.ToString() == par_selected)
                        {
                            node_selected = node6;
                        }
                    }
                    else if (reader[0].ToString() == "gu")
                    {
                        string warin = "";
                        // TreeMenuUzytkownicySub adds the member nodes and returns in warin the
                        // comma list of their ids, e.g. "3,8,12". The list becomes the group's
                        // tooltip so the count refresh can read it back through ListaId.
                        TreeMenuUzytkownicySub(view, node, reader["user_id"].ToString(), connection, par_selected, ref node_selected, tmpwarunek, uzytkownicy, ref warin, lista);
                        node.ToolTipText = warin;
                        if (ParProg.TreeMenuGrupyOpcje & !ParProg.TrybAdmin)
                        {
                            // Group categories are inserted at indexes 0 to 5, so they sit above
                            // the member nodes the Sub call has already added. Their tags are
                            // "guw", "guo", "gum", "gud", "gub" and "gup" + grupa_id. Options
                            // "gw", "go", "gm" and "gd" take warin as the id list.
                            TreeNode node1 = node.Nodes.Insert(0, "Wprowadzone" + RejestrLiczbaDok(ParProg.TreeMenuGrupyLiczba, (int)reader["user_id"], "gw", warin));
                            node1.Tag = "guw" + reader["user_id"].ToString();
                            if (node1.Tag.ToString() == par_selected)
                            {
                                node_selected = node1;
                            }
                            node1.ToolTipText = warin;

                            TreeNode node2 = node.Nodes.Insert(1, "Ma do odbioru" + RejestrLiczbaDok(ParProg.TreeMenuGrupyLiczba, (int)reader["user_id"], "go", warin));
                            node2.Tag = "guo" + reader["user_id"].ToString();
                            if (node2.Tag.ToString() == par_selected)
                            {
                                node_selected = node2;
                            }
                            node2.ToolTipText = warin;

                            TreeNode node3 = node.Nodes.Insert(2, "Posiada" + RejestrLiczbaDok(ParProg.TreeMenuGrupyLiczba, (int)reader["user_id"], "gm", warin));
                            node3.Tag = "gum" + reader["user_id"].ToString();
                            if (node3.Tag.ToString() == par_selected)
                            {
                                node_selected = node3;
                            }
                            node3.ToolTipText = warin;

                            TreeNode node4 = node.Nodes.Insert(3, "Zadysponowane" + RejestrLiczbaDok(ParProg.TreeMenuGrupyLiczba, (int)reader["user_id"], "gd", warin));
                            node4.Tag = "gud" + reader["user_id"].ToString();
                            if (node4.Tag.ToString() == par_selected)
                            {
                                node_selected = node4;
                            }
                            node4.ToolTipText = warin;

                            // These last two category counts receive an empty list instead of
                            // warin, although the node tooltip still carries warin.
                            TreeNode node5 = node.Nodes.Insert(4, "W obiegu" + RejestrLiczbaDok(ParProg.TreeMenuGrupyLiczba, (int)reader["user_id"], "gb", ""));
                            node5.Tag = "gub" + reader["user_id"].ToString();
                            if (node5.Tag.ToString() == par_selected)
                            {
                                node_selected = node5;
                            }
                            node5.ToolTipText = warin;

                            TreeNode node6 = node.Nodes.Insert(5, "Zakończone" + RejestrLiczbaDok(ParProg.TreeMenuGrupyLiczba, (int)reader["user_id"], "gp", ""));
                            node6.Tag = "gup" + reader["user_id"].ToString();
                            if (node6.Tag.ToString() == par_selected)
                            {
                                node_selected = node6;
                            }
                            node6.ToolTipText = warin;
                        }
                    }
                    // Same lista rule as the other menus, applied to every top-level user or group
                    // node once its children are built.
                    if (lista.IndexOf(node.FullPath + "0") > 0)
                    {
                        node.Collapse();
                    }
                    else if (lista.Count > 0)
                    {
                        node.Expand();
                    }

                }

                reader.Close();
                connection.Close();
                // Selection runs after the connection is closed. Reselecting touches only tree
                // nodes that already exist.
                if (node_selected != null)
                {
                    view.SelectedNode = node_selected;
                }
            }
            catch (Exception ex)
            {
                // Failures are reported with the menu caption and the last query built in this
                // method.
                FunSys.ErrorHandler(ex, "Błąd odczytu menu Użytkownicy", query);
            }
        }

        /// <summary>
        /// Adds the users of one group under par_node, each tagged "rux" + user_id, and builds
        /// par_warin as their comma-separated ids in name order. par_wyodrebnij and par_dostep are
        /// the caller's login exclusion and access fragments. "WHERE 1 = 1" lets the first fragment
        /// begin with "and".
        /// </summary>
        private static void TreeMenuUzytkownicySub(TreeView view, TreeNode par_node, string par_id, OleDbConnection par_con, string par_idselected, ref TreeNode node_selected,  string par_wyodrebnij, string par_dostep, ref string par_warin, List<string> lista)
        {
            par_warin = "";
            // Example: for group 2 with TreeMenuWyodrebnij on, the text reads "WHERE 1 = 1  and
            // login != '@userlogin'  And grupa_id = 2", followed by the access fragment and the
            // ORDER BY.
            string query = "SELECT * FROM db_users WHERE 1 = 1 "+ par_wyodrebnij + " And grupa_id = " + par_id + par_dostep + " ORDER BY nazwa";
            // The placeholder from the caller's fragment is resolved here, because the fragment
            // arrives unresolved.
            query = query.Replace("@userlogin", TekstSql(ParBaza.UserLogin));
            OleDbCommand command = new OleDbCommand(query, par_con);
            OleDbDataReader reader = command.ExecuteReader();

            while (reader.Read())
            {
                TreeNode node;
                if ((int)reader["user_id"] == ParBaza.UserID)
                {
                    node = par_node.Nodes.Add(reader["Nazwa"].ToString() + " (ja)");
                    System.Drawing.Font font_s = new System.Drawing.Font(view.Font, System.Drawing.FontStyle.Bold);
                    node.NodeFont = font_s;
                }
                else
                {
                    node = par_node.Nodes.Add(reader["Nazwa"].ToString());
                }
                node.Tag = "rux" + reader["user_id"].ToString();
                // A comma goes only between entries: ids 3 then 8 give "3", then "3,8".
                if(par_warin.Length > 0)
                {
                    par_warin = par_warin + ",";
                }
                par_warin = par_warin+reader["user_id"].ToString();
                if (node.Tag.ToString() == par_idselected)
                {
                    node_selected = node;
                }

                // Same split as in the caller: the current user gets TreeMenuMojeOpcje categories,
                // other members get TreeMenuInniOpcje categories, and neither happens in admin
                // mode.
                if ((int)reader["user_id"] == ParBaza.UserID & ParProg.TreeMenuMojeOpcje & !ParProg.TrybAdmin)
                {
                    TreeNode node1 = node.Nodes.Add("Wprowadzone" + RejestrLiczbaDok(ParProg.TreeMenuMojeLiczba, ParBaza.UserID, "w", ""));
                    node1.Tag = "ruw" + reader["user_id"].ToString();
                    if (node1.Tag.ToString() == par_idselected)
                    {
                        node_selected = node1;
                    }
                    TreeNode node2 = node.Nodes.Add("Mam do odbioru" + RejestrLiczbaDok(ParProg.TreeMenuMojeLiczba, ParBaza.UserID, "o", ""));
                    node2.Tag = "ruo" + reader["user_id"].ToString();
                    if (ParProg.TreeMenuMojeDoGrupy)
                    {
                        // The per-group split of "Mam do odbioru" runs on the caller's open
                        // connection while this reader is still open.
                        TreeMenuDoGrupySub(node2, (int)reader["user_id"], par_idselected, par_con);
                    }
                    if (node2.Tag.ToString() == par_idselected)
                    {
                        node_selected = node2;
                    }
                    TreeNode node3 = node.Nodes.Add("Posiadam" + RejestrLiczbaDok(ParProg.TreeMenuMojeLiczba, ParBaza.UserID, "m", ""));
                    node3.Tag = "rum" + reader["user_id"].ToString();
                    if (node3.Tag.ToString() == par_idselected)
                    {
                        node_selected = node3;
                    }
                    TreeNode node4 = node.Nodes.Add("Zadysponowane" + RejestrLiczbaDok(ParProg.TreeMenuMojeLiczba, ParBaza.UserID, "d", ""));
                    node4.Tag = "rud" + reader["user_id"].ToString();
                    if (node4.Tag.ToString() == par_idselected)
                    {
                        node_selected = node4;
                    }
                    TreeNode node5 = node.Nodes.Add("W obiegu" + RejestrLiczbaDok(ParProg.TreeMenuMojeLiczba, ParBaza.UserID, "b", ""));
                    node5.Tag = "rub" + reader["user_id"].ToString();
                    if (node5.Tag.ToString() == par_idselected)
                    {
                        node_selected = node5;
                    }
                    TreeNode node6 = node.Nodes.Add("Zakończone" + RejestrLiczbaDok(ParProg.TreeMenuMojeLiczba, ParBaza.UserID, "p", ""));
                    node6.Tag = "rup" + reader["user_id"].ToString();
                    if (node6.Tag.ToString() == par_idselected)
                    {
                        node_selected = node6;
                    }
                }
                else if (!((int)reader["user_id"] == ParBaza.UserID) & ParProg.TreeMenuInniOpcje & !ParProg.TrybAdmin)
                {
                    // Counts for another member use TreeMenuInniLiczba and that member's own id,
                    // not the logged-in user.
                    TreeNode node1 = node.Nodes.Add("Wprowadzone" + RejestrLiczbaDok(ParProg.TreeMenuInniLiczba, (int)reader["user_id"], "w", ""));
                    node1.Tag = "ruw" + reader["user_id"].ToString();
                    if (node1.Tag.ToString() == par_idselected)
                    {
                        node_selected = node1;
                    }
                    TreeNode node2 = node.Nodes.Add("Ma do odbioru" + RejestrLiczbaDok(ParProg.TreeMenuInniLiczba, (int)reader["user_id"], "o", ""));
                    node2.Tag = "ruo" + reader["user_id"].ToString();
                    if (node2.Tag.ToString() == par_idselected)
                    {
                        node_selected = node2;
                    }
                    TreeNode node3 = node.Nodes.Add("Posiada" + RejestrLiczbaDok(ParProg.TreeMenuInniLiczba, (int)reader["user_id"], "m", ""));
                    node3.Tag = "rum" + reader["user_id"].ToString();
                    if (node3.Tag.ToString() == par_idselected)
                    {
                        node_selected = node3;
                    }
                    TreeNode node4 = node.Nodes.Add("Zadysponowane" + RejestrLiczbaDok(ParProg.TreeMenuInniLiczba, (int)reader["user_id"], "d", ""));
                    node4.Tag = "rud" + reader["user_id"].ToString();
                    if (node4.Tag.ToString() == par_idselected)
                    {
                        node_selected = node4;
                    }
                    TreeNode node5 = node.Nodes.Add("W obiegu" + RejestrLiczbaDok(ParProg.TreeMenuInniLiczba, (int)reader["user_id"], "b", ""));
                    node5.Tag = "rub" + reader["user_id"].ToString();
                    if (node5.Tag.ToString() == par_idselected)
                    {
                        node_selected = node5;
                    }
                    TreeNode node6 = node.Nodes.Add("Zakończone" + RejestrLiczbaDok(ParProg.TreeMenuInniLiczba, (int)reader["user_id"], "p", ""));
                    node6.Tag = "rup" + reader["user_id"].ToString();
                    if (node6.Tag.ToString() == par_idselected)
                    {
                        node_selected = node6;
                    }
                }
                // Member nodes are expanded unless lista marks them for collapse. Here there is no
                // check for an empty lista.
                if (lista.IndexOf(node.FullPath + "0") > 0)
                {
                    node.Collapse();
                }
                else
                {
                    node.Expand();
                }
            }
            // The group node's own state is decided after all members are added. The caller
            // applies the same rule to this node again.
            if (lista.IndexOf(par_node.FullPath + "0") > 0)
            {
                par_node.Collapse();
            }
            else if (lista.Count > 0)
            {
                par_node.Expand();
            }
            reader.Close();
        }

        /// <summary>
        /// Adds under the "Mam do odbioru" node one child for each group of the users who currently
        /// hold (user_id_ma) documents waiting for par_userid (user_id_do). Each child is tagged
        /// "rug" + par_userid and keeps its grupa_id in the tooltip. TreeMenuLiczbaDokumentowSub
        /// reads that tooltip to rebuild the " And g.grupa_id = N" condition for option "og".
        /// </summary>
        private static void TreeMenuDoGrupySub(TreeNode par_node, int par_userid, string par_selected, OleDbConnection par_con)
        {
            string query = "SELECT DISTINCT g.nazwa, g.grupa_id FROM for_dokumenty d JOIN db_users u ON d.user_id_ma = u.user_id LEFT JOIN db_users_grupy g ON u.grupa_id = g.grupa_id WHERE d.user_id_do = " + par_userid.ToString() + " ORDER BY g.nazwa";
            query = query.Replace("@userlogin", TekstSql(ParBaza.UserLogin));
            OleDbCommand command = new OleDbCommand(query, par_con);
            OleDbDataReader reader = command.ExecuteReader();
            while (reader.Read())
            {
                // Example: grupa_id 4 gives the count condition " And g.grupa_id = 4", appended to
                // the same join that selected the group. The count therefore covers only documents
                // held by that group's users.
                TreeNode node = par_node.Nodes.Add(reader["nazwa"].ToString() + RejestrLiczbaDok(ParProg.TreeMenuMojeDoLiczba, par_userid, "og", " And g.grupa_id = " + reader["grupa_id"].ToString()));
                node.Tag = "rug" + par_userid.ToString();
                node.ToolTipText = reader["grupa_id"].ToString();
            }
            // The command is cancelled, and the reader closed and disposed, before control
            // returns. The shared connection stays open for the caller.
            command.Cancel();
            reader.Close();
            reader.Dispose();
        }

        /// <summary>
        /// Adds under "Posiadam" one child for each group of the senders (user_id_od) of documents
        /// that par_userid holds and has not passed on (user_id_do IS NULL). Tags are "ruk" +
        /// par_userid, with grupa_id in the tooltip, and the refresh maps them back to option "ok".
        /// </summary>
        private static void TreeMenuMaGrupySub(TreeNode par_node, int par_userid, string par_selected, OleDbConnection par_con)
        {
            string query = "SELECT DISTINCT g.nazwa, g.grupa_id FROM for_dokumenty d JOIN db_users u ON d.user_id_od = u.user_id LEFT JOIN db_users_grupy g ON u.grupa_id = g.grupa_id WHERE d.user_id_ma = " + par_userid.ToString() + " And d.user_id_do IS NULL ORDER BY g.nazwa";
            query = query.Replace("@userlogin", TekstSql(ParBaza.UserLogin));
            OleDbCommand command = new OleDbCommand(query, par_con);
            OleDbDataReader reader = command.ExecuteReader();
            while (reader.Read())
            {
                // Example: grupa_id 6 gives " And g.grupa_id = 6", so the suffix counts only held
                // documents sent by users of group 6.
                TreeNode node = par_node.Nodes.Add(reader["nazwa"].ToString() + RejestrLiczbaDok(ParProg.TreeMenuMojeMaLiczba, par_userid, "ok", " And g.grupa_id = " + reader["grupa_id"].ToString()));
                node.Tag = "ruk" + par_userid.ToString();
                node.ToolTipText = reader["grupa_id"].ToString();
            }
            command.Cancel();
            reader.Close();
            reader.Dispose();
        }

        /// <summary>
        /// Recomputes count suffixes in an existing tree without rebuilding it. Only top-level
        /// nodes whose tag starts with "pu" are visited. If counts for other users are off, only
        /// the child tagged "rux" + current UserID is refreshed; otherwise the whole top node is.
        /// Nothing is refreshed when both own and other-user counts are off, whatever the group
        /// count setting is.
        /// </summary>
        public static void TreeMenuLiczbaDokumentowOdswiez(TreeView par_tree)
        {
            if(!ParProg.TreeMenuMojeLiczba & !ParProg.TreeMenuInniLiczba)
            {
                return;
            }

            // The wait cursor covers the count queries, which run one per category node.
            Cursor.Current = Cursors.WaitCursor;

            string what = "";

            foreach (TreeNode node in par_tree.Nodes)
            {
                what = node.Tag.ToString();
                // Every top-level node needs a non-null tag of at least two characters, because
                // ToString and Substring(0, 2) are called on each one.
                if(what.Substring(0,2) == "pu")
                {
                    if (!ParProg.TreeMenuInniLiczba)
                    {
                        foreach (TreeNode node2 in node.Nodes)
                        {
                            what = node2.Tag.ToString();
                            // Only the logged-in user's node is refreshed here, so other users
                            // keep the suffixes they had.
                            if(what == "rux" + ParBaza.UserID.ToString())
                            {
                                TreeMenuLiczbaDokumentowSub(node2);
                            }
                        }
                    }
                    else
                    {
                        // With other-user counts on, the whole subtree is refreshed;
                        // RejestrLiczbaDok still applies each node's own switch.
                        TreeMenuLiczbaDokumentowSub(node);
                    }
                }
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Walks every descendant of par_node depth-first. For each node it strips a trailing
        /// "(...)" part from the text, derives a user id and a RejestrLiczbaDok option from the
        /// tag, and writes the text back with a fresh suffix. A node whose tag maps to no known
        /// option gets "", so it ends with no parenthesised part.
        /// </summary>
        private static void TreeMenuLiczbaDokumentowSub(TreeNode par_node)
        {
            string node_text = "";
            string file_count = "";
            string file_warunek = "";
            string file_code = "";
            bool file_show = false;
            int file_user = 0;

            node_text = par_node.Text; // nazwa login
           
            // Dokumentów podrzędnych jeszcze nie nie ma - więc trzeba pętla przez nazwę użytkownika (rodzic)
            foreach (TreeNode node in par_node.Nodes) // Uprawnienia kategorii: Wprowadzone, Mam do odbioru, Posiadam, Zadysponowane, W obiegu, Zakończone
            {
                node_text = node.Text; // nazwa kategorii

                // Odczytanie nazwy kategorii katalogu podrzędnego
                int node_dline = node_text.LastIndexOf("(");
                // The text from the last "(" onward is removed when that "(" is not the first
                // character. For example, "Mam do odbioru (3)" becomes "Mam do odbioru", and a
                // node shown as "name (ja)" loses its marker the same way.
                if (node_dline > 0)
                {
                    node_text = node_text.Substring(0, node_dline).Trim();
                }

                // Odczytanie nr użytkownika i kodu kategorii
                file_code = TreeMenuNodeTag(node);
                // The tag layout is two kind letters, one category letter, then the id. "ruo15"
                // gives user 15 and code "r" + "o"; "guw4" gives 4 and "gw". A tag shorter than
                // four characters, or with a non-numeric tail, makes Convert.ToInt32 throw.
                file_user = Convert.ToInt32(file_code.Substring(3));
                file_code = file_code.Substring(0, 1) + file_code.Substring(2, 1);
                // Mapping: "rg" (tag "rug") becomes "og", and "rk" (tag "ruk") becomes "ok". Any
                // other code loses its "r", so "ro" becomes "o", while group codes such as "gd"
                // pass through unchanged.
                if (file_code == "rg")
                {
                    file_code = "og";
                }
                else if (file_code == "rk")
                {
                    file_code = "ok";
                }
                else
                {
                    file_code = file_code.Replace("r", "");
                }

                // Odczytanie stanu włącznika licznika
                file_warunek = ListaId(node.ToolTipText);
                // The tooltip supplies extra data: a member id list on group category nodes, a
                // grupa_id on per-group nodes, and nothing elsewhere, which ListaId turns into "".
                // This switch decides whether the count is computed: own nodes follow
                // TreeMenuMojeLiczba, group codes TreeMenuGrupyLiczba, and other users
                // TreeMenuInniLiczba.
                file_show = false;
                if (file_user == ParBaza.UserID)
                {
                    file_show = ParProg.TreeMenuMojeLiczba;
                }
                else if (file_code.Substring(0, 1) == "g")
                {
                    file_show = ParProg.TreeMenuGrupyLiczba;
                }
                else if (file_user != ParBaza.UserID)
                {
                    file_show = ParProg.TreeMenuInniLiczba;
                }

                // Per-group nodes have their own switches, which override the choice above. The
                // tooltip id is wrapped into the same condition the Sub builders used: tooltip "4"
                // gives " And g.grupa_id = 4".
                if (file_code == "og")
                {
                    file_show = ParProg.TreeMenuMojeDoLiczba;
                    file_warunek = " And g.grupa_id = " + file_warunek;
                }
                if (file_code == "ok")
                {
                    file_show = ParProg.TreeMenuMojeMaLiczba;
                    file_warunek = " And g.grupa_id = " + file_warunek;
                }

                // Odczytanie liczby dokumentów Count i wstawienie do tekstu
                file_count = RejestrLiczbaDok(file_show, file_user, file_code, file_warunek);
                // The text is rebuilt as the stripped name plus the suffix, either " (5)" or ""
                // when the count is zero or disabled. The recursive call that follows refreshes
                // this node's own children, such as the per-group nodes.
                node.Text = node_text + file_count;

                // Rozwinięcie podrzednych kategorii (To samo - rekurencja dla każdego katalogu podrzednego)
                TreeMenuLiczbaDokumentowSub(node);
            }
        }

        /// <summary>
        /// Returns a count suffix such as " (5)" for one category. It returns "" when par_oblicz is
        /// false, in admin mode, for an unknown option, or when the count is not above zero.
        /// Single-user options use par_userid. Group options "gw", "go", "gm" and "gd" take a comma
        /// id list in par_warunek, and "og", "ok" and "s" append par_warunek as an extra SQL
        /// condition.
        /// </summary>
        private static string RejestrLiczbaDok(bool par_oblicz, int par_userid, string par_opcja, string par_warunek)
        {
            string klamry = "";
            if (par_oblicz & !ParProg.TrybAdmin)
            {
                string query = "";
                // Option "w" counts documents this user entered whose rej_data falls on the
                // server's current day, since the day difference must be 0.
                if (par_opcja == "w")
                {
                    query = "SELECT count(*) FROM for_dokumenty WHERE user_id_wpr = " + par_userid.ToString() + " And DateDiff(day,rej_data,Getdate()) = 0 ";
                }
                else if (par_opcja == "o")
                {
                    // Option "o" counts documents currently addressed to the user through
                    // user_id_do.
                    query = "SELECT count(*) FROM for_dokumenty WHERE user_id_do = " + par_userid.ToString();
                }
                else if (par_opcja == "og")
                {
                    // Option "og" is "o" restricted by par_warunek to holders in one group, using
                    // the same join as TreeMenuDoGrupySub.
                    query = "SELECT count(*) FROM for_dokumenty d JOIN db_users u ON d.user_id_ma = u.user_id LEFT JOIN db_users_grupy g ON u.grupa_id = g.grupa_id WHERE d.user_id_do = " + par_userid.ToString() + " " + par_warunek;
                }
                else if (par_opcja == "ok")
                {
                    // Option "ok" counts held documents not yet passed on, restricted by
                    // par_warunek to senders in one group, using the same join as
                    // TreeMenuMaGrupySub.
                    query = "SELECT count(*) FROM for_dokumenty d JOIN db_users u ON d.user_id_od = u.user_id LEFT JOIN db_users_grupy g ON u.grupa_id = g.grupa_id WHERE d.user_id_ma = " + par_userid.ToString() + " And d.user_id_do IS NULL " + par_warunek;
                }
                else if (par_opcja == "m")
                {
                    // Option "m" counts documents the user holds that have no addressee. Option
                    // "d" below is the complement: held documents that have one.
                    query = "SELECT count(*) FROM for_dokumenty WHERE user_id_ma = " + par_userid.ToString() + " And user_id_do is null ";
                }
                else if (par_opcja == "d")
                {
                    query = "SELECT count(*) FROM for_dokumenty WHERE user_id_ma = " + par_userid.ToString() + " And user_id_do is not null ";
                }
                else if (par_opcja == "s")
                {
                    // Option "s" is "m" with par_warunek appended as an extra condition.
                    query = "SELECT count(*) FROM for_dokumenty WHERE user_id_ma = " + par_userid.ToString() + " And user_id_do is null " + par_warunek;
                }
                else if (par_opcja == "b" & ParBaza.BazaRodzaj != "sdf")
                {
                    // Option "b" counts distinct documents whose circulation is active (dok_obieg
                    // > 0, dok_obieg_end = 0) and in which the user holds a numbered step. When
                    // BazaRodzaj is "sdf", this branch is skipped and the call falls to the empty
                    // result.
                    query = "SELECT COUNT(distinct d.for_id) FROM for_dokumenty As d INNER JOIN for_dokumenty_obieg As o ON d.for_id = o.for_id And o.obieg_lp IS NOT NULL WHERE o.user_id_ma = " + par_userid.ToString() + " And d.dok_obieg_end = 0 And d.dok_obieg > 0 ";
                }
                else if (par_opcja == "gw")
                {
                    // Group options replace the single id with an in-list. For example,
                    // par_warunek "3,8" gives "user_id_wpr in (3,8)".
                    query = "SELECT count(*) FROM for_dokumenty WHERE user_id_wpr in (" + par_warunek + ") And DateDiff(day,rej_data,Getdate()) = 0 ";
                }
                else if (par_opcja == "go")
                {
                    query = "SELECT count(*) FROM for_dokumenty WHERE user_id_do in (" + par_warunek + ")";
                }
                else if (par_opcja == "gm")
                {
                    query = "SELECT count(*) FROM for_dokumenty WHERE user_id_ma in (" + par_warunek + ") And user_id_do is null ";
                }
                else if (par_opcja == "gd")
                {
                    query = "SELECT count(*) FROM for_dokumenty WHERE user_id_ma in (" + par_warunek + ") And user_id_do is not null ";
                }
                else
                {
                    // Any other option, including "x" from plain "rux" tags, returns "" before any
                    // query runs.
                    return "";
                }

                // FunBaza.ExecuteSelectInt receives 0 and -1 as its extra arguments. Only results
                // above 0 produce a suffix, so zero or negative values show nothing.
                int cnt = FunBaza.ExecuteSelectInt(query, 0, -1);
                if(cnt > 0)
                {
                    klamry = " (" + cnt.ToString() + ")";
                }
            }

            return klamry;
        }

        /// <summary>
        /// Same build pattern as TreeMenuRejestry, over slo_dokumenty and slo_dokumenty_grupy. It
        /// has no access filter and always uses the LEFT JOIN form, so empty groups appear. Tags
        /// are "gsx" + grupa_id and "rsx" + dok_id, and there is no further child level.
        /// </summary>
        public static void TreeMenuDokumenty(TreeView view, TreeNode par_node, string par_selected, List<string> lista)
        {
            string query = "";
            OleDbConnection connection = new OleDbConnection(ParBaza.BazaConStr);
            connection.Open();
            try
            {
                TreeNode node_selected = null;
                par_node.Nodes.Clear();

                // Stays empty. It is passed on as TreeMenuDokumentySub's access fragment, so that
                // query gets no extra condition.
                string rejestry = "";

                query = "SELECT 'rs' AS rodzaj, dok_id, nazwa FROM slo_dokumenty WHERE grupa_id = 0 UNION SELECT DISTINCT 'gs', slo_dokumenty_grupy.grupa_id, slo_dokumenty_grupy.nazwa FROM slo_dokumenty_grupy LEFT JOIN slo_dokumenty ON slo_dokumenty_grupy.grupa_id = slo_dokumenty.grupa_id ORDER BY rodzaj, nazwa";
                OleDbCommand command = new OleDbCommand(query, connection);
                OleDbDataReader reader = command.ExecuteReader();
                while (reader.Read())
                {
                    TreeNode node = par_node.Nodes.Add(reader["Nazwa"].ToString());
                    node.Tag = reader[0].ToString() + "x" + reader["dok_id"].ToString();
                    if (reader[0].ToString() == "gs")
                    {
                        node.ForeColor = System.Drawing.Color.Gray;
                        System.Drawing.Font font_s = new System.Drawing.Font(view.Font, System.Drawing.FontStyle.Bold);
                        node.NodeFont = font_s;
                    }
                    if (node.Tag.ToString() == par_selected)
                    {
                        node_selected = node;
                    }
                    if (reader[0].ToString() == "gs")
                    {
                        // The id column of a 'gs' row holds the grupa_id, which
                        // TreeMenuDokumentySub uses to pick the group's slo_dokumenty rows.
                        TreeMenuDokumentySub(node, reader["dok_id"].ToString(), connection, par_selected, ref node_selected, rejestry, lista);
                    }

                    if (lista.IndexOf(node.FullPath + "0") > 0)
                    {
                        node.Collapse();
                    }
                    else if (lista.Count > 0)
                    {
                        node.Expand();
                    }
                }
                if (node_selected != null)
                {
                    view.SelectedNode = node_selected;
                }


                reader.Close();
                connection.Close();
            }
            catch (Exception ex)
            {
                FunSys.ErrorHandler(ex, "Błąd odczytu menu Dokumenty", query);
            }
        }

        /// <summary>
        /// Adds the slo_dokumenty rows of one group under par_node, each tagged "rsx" + dok_id,
        /// reports a par_idselected match through node_selected, and then sets the group node's
        /// expansion.
        /// </summary>
        private static void TreeMenuDokumentySub(TreeNode par_node, string par_id, OleDbConnection par_con, string par_idselected, ref TreeNode node_selected,  string par_dostep, List<string> lista)
        {
            string query = "SELECT * FROM slo_dokumenty WHERE grupa_id = " + par_id + par_dostep + " ORDER BY nazwa";
            OleDbCommand command = new OleDbCommand(query, par_con);
            OleDbDataReader reader = command.ExecuteReader();
            while (reader.Read())
            {
                TreeNode node = par_node.Nodes.Add(reader["Nazwa"].ToString());
                node.Tag = "rsx" + reader["dok_id"].ToString();
                if (node.Tag.ToString() == par_idselected)
                {
                    node_selected = node;
                }
            }
            if (lista.IndexOf(par_node.FullPath + "0") > 0)
            {
                par_node.Collapse();
            }
            else if (lista.Count > 0)
            {
                par_node.Expand();
            }
            reader.Close();
        }

        /// <summary>
        /// Returns the tag up to its first "_", which drops the dok_id suffix added by
        /// TreeMenuRejestryDok. "rdx12_7" gives "rdx12", "ruo15" is returned whole, and a null tag
        /// gives "". A "_" at index 0 is not treated as a separator.
        /// </summary>
        public static string TreeMenuNodeTag(TreeNode node)
        {
            string token = "";
            if(node.Tag != null)
            {
                token = node.Tag.ToString();
                int line = token.IndexOf("_");
                if(line > 0)
                {
                    token = token.Substring(0, line);
                }
            }
            return token;
        }

        /// <summary>
        /// Returns the number after the first "_" in the tag; "rdx12_7" gives 7. Without a "_" at
        /// index 1 or later, or with a null tag, the result is 0. A non-numeric tail makes
        /// Convert.ToInt32 throw.
        /// </summary>
        public static int TreeMenuNodeStatus(TreeNode node)
        {
            int flag = 0;

            if (node.Tag != null)
            {
                string token = node.Tag.ToString();
                int line = token.IndexOf("_");
                if (line > 0)
                {
                    token = token.Substring(line + 1);
                    flag = Convert.ToInt32(token);
                }
            }

            return flag;
        }

        /// <summary>
        /// Searches the whole tree for a node whose tag equals par_tag, selects it, and returns
        /// whether any match was found. Every node needs a non-null Tag. A match stops only the
        /// loop it is found in; this loop does not check gotowy after the recursive call, so other
        /// branches are still searched and a further match replaces the selection.
        /// </summary>
        public static bool TreeMenuSelectNode(TreeView par_tree, string par_tag)
        {
            bool gotowy = false;
            foreach (TreeNode node in par_tree.Nodes)
            {
                if(node.Tag.ToString() == par_tag)
                {
                    par_tree.SelectedNode = node;
                    gotowy = true;
                    break;
                }
                TreeMenuSelectNodeSub(par_tree, node, par_tag, ref  gotowy); 
            }
            return gotowy;
        }

        /// <summary>
        /// Depth-first helper for TreeMenuSelectNode. par_ustawiony is shared with the caller by
        /// reference and is only ever set to true.
        /// </summary>
        public static void TreeMenuSelectNodeSub(TreeView par_tree, TreeNode par_node, string par_tag, ref bool par_ustawiony)
        {
            foreach (TreeNode node in par_node.Nodes)
            {
                if (node.Tag.ToString() == par_tag)
                {
                    par_tree.SelectedNode = node;
                    par_ustawiony = true;
                    break;
                }

                TreeMenuSelectNodeSub(par_tree, node, par_tag,  ref  par_ustawiony);
            }
        }

        /// <summary>
        /// Produces the next document number for rej_id par_idrej: it reads the highest stored
        /// rej_order, adds one to its counter, and renders par_szablon, while out_order receives
        /// the new sortable key. Before any query it returns "?REJ" when the id is 0 or
        /// par_zerowanie is null, and "?DOK" when par_symdok is null, leaving out_order unchanged.
        /// When the lookup yields "blad", it returns "???".
        /// </summary>
        public static string DokNumerRejNowy(int par_idrej, DateTime par_data, string par_symrej, string par_symdok, string par_symkom, string par_symoso, int par_dysid, string par_szablon, string par_zerowanie, ref string out_order)
        {
            string numer;

            if(par_idrej == 0 | par_zerowanie == null)
            {
                return "?REJ";
            }
            if (par_symdok == null)
            {
                return "?DOK";
            }

            numer = DokNumerRejOstatni(par_idrej, par_data, par_zerowanie);
            if(numer != "blad")
            { 
                int liczba = 0;
                if(numer != "0")
                {
                    // The rej_order layout, built as out_order below, is year (4) + month (2) +
                    // counter (9) + rej_id (4), so characters 6 to 14 hold the counter. Example: a
                    // stored counter part "000000041" gives liczba 41, then 42. The fallback "0"
                    // means there is no earlier number, so numbering starts at 1.
                    numer = numer.Substring(6, 9);
                    liczba = Convert.ToInt32(numer);
                }
                liczba++;

                // rok is the counter left-padded with zeros, and the Substring calls keep its last
                // 3 to 9 digits. Counter 42 gives "042" for Numer[3] and "000000042" for Numer[9].
                // A counter longer than nine digits keeps only its last nine, both here and in
                // out_order.
                string rok = "000000000" + liczba.ToString();
                string rln = "0000" + par_idrej.ToString();
            
                par_szablon = par_szablon.Replace("Numer[3]", rok.Substring(rok.Length - 3));
                par_szablon = par_szablon.Replace("Numer[4]", rok.Substring(rok.Length - 4));
                par_szablon = par_szablon.Replace("Numer[5]", rok.Substring(rok.Length - 5));
                par_szablon = par_szablon.Replace("Numer[6]", rok.Substring(rok.Length - 6));
                par_szablon = par_szablon.Replace("Numer[7]", rok.Substring(rok.Length - 7));
                par_szablon = par_szablon.Replace("Numer[8]", rok.Substring(rok.Length - 8));
                par_szablon = par_szablon.Replace("Numer[9]", rok.Substring(rok.Length - 9));
                // Plain "Numer" is replaced only after every bracketed form. Done earlier, it
                // would turn "Numer[5]" into "42[5]".
                par_szablon = par_szablon.Replace("Numer", liczba.ToString());
                par_szablon = par_szablon.Replace("Dzień[2]", par_data.ToString("dd"));
                par_szablon = par_szablon.Replace("Miesiąc[2]", par_data.ToString("MM"));
                // Rok[4] inserts the full year. Rok[2] takes the year from its third digit on,
                // which for a four-digit year is the last two digits.
                par_szablon = par_szablon.Replace("Rok[4]", par_data.Year.ToString());
                par_szablon = par_szablon.Replace("Rok[2]", par_data.Year.ToString().Substring(2));
                
                // Symbols come from the user par_dysid: that user's symbol, and the symbol of the
                // db_users_grupy row their grupa_id points to. "?DYS" and "?KOMDYS" are passed to
                // FunBaza as fallback values, and an empty result is shown as "?UŻY" or "?KOM"
                // below.
                par_symoso = FunBaza.ExecuteSelectStr("SELECT symbol FROM db_users WHERE user_id = " + par_dysid.ToString(), "?DYS");
                int tmpgrupa = FunBaza.ExecuteSelectInt("SELECT grupa_id FROM db_users WHERE user_id = " + par_dysid, 0, -1);
                par_symkom = FunBaza.ExecuteSelectStr("SELECT symbol FROM db_users_grupy WHERE grupa_id = " + tmpgrupa.ToString(), "?KOMDYS");

                par_szablon = par_szablon.Replace("Komórka", par_symkom.Length == 0 ? "?KOM" : par_symkom);
                par_szablon = par_szablon.Replace("Pracownik", par_symoso.Length == 0 ? "?UŻY" : par_symoso);
                // par_symrej is read through Length, so it must not be null. Only par_symdok has a
                // null check above.
                par_szablon = par_szablon.Replace("Rejestr", par_symrej.Length == 0 ? "?REJ" : par_symrej);
                par_szablon = par_szablon.Replace("Dokument", par_symdok.Length == 0 ? "?DOK" : par_symdok);
               
                // Example: rej_id 7 with counter 42 gives the four-digit year, the two-digit
                // month, "000000042" and "0007". The fixed widths keep every key the same length,
                // so the descending text sort in DokNumerRejOstatni brings the latest year, month
                // and counter first.
                out_order = par_data.Year.ToString() + par_data.ToString("MM") + rok.Substring(rok.Length - 9) + rln.Substring(rln.Length - 4);
            }
            else
            {
                par_szablon = "???";
            }

            return par_szablon;
        }
        /// <summary>
        /// Returns the highest rej_order for the given rej_id within the reset window chosen by
        /// par_zerowanie. "R" means the same year as par_data, "M" the same year and month, "D" the
        /// same day, and any other value means all rows. The value is what FunBaza.ExecuteSelectStr
        /// yields for the descending query, with "0" as the fallback, which DokNumerRejNowy treats
        /// as having no prior number.
        /// </summary>
        public static string DokNumerRejOstatni(int par_idrej, DateTime par_data, string par_zerowanie)
        {
            string result = "";
            string query = "";
           
            if (par_zerowanie == "R")
            {
                query = "SELECT rej_order FROM for_dokumenty WHERE rej_id = " + par_idrej.ToString() + " And DATEPART(year, rej_data) = " + par_data.Year.ToString() + " ORDER BY rej_order DESC";
            }
            else if (par_zerowanie == "M")
            {
                query = "SELECT rej_order FROM for_dokumenty WHERE rej_id = " + par_idrej.ToString() + " And DATEPART(year, rej_data) = " + par_data.Year.ToString() + " And DATEPART(month, rej_data) = " + par_data.Month.ToString() + " ORDER BY rej_order DESC";
            }
            else if (par_zerowanie == "D")
            {
                query = "SELECT rej_order FROM for_dokumenty WHERE rej_id = " + par_idrej.ToString() + " And DATEPART(year, rej_data) = " + par_data.Year.ToString() + " And DATEPART(month, rej_data) = " + par_data.Month.ToString() + " And DATEPART(day, rej_data) = " + par_data.Day.ToString() + " ORDER BY rej_order DESC";
            }
            else
            {
                query = "SELECT rej_order FROM for_dokumenty WHERE rej_id = " + par_idrej.ToString() + " ORDER BY rej_order DESC";
            }
            
            result = FunBaza.ExecuteSelectStr(query, "0");
            
            return result;
        }

        /// <summary>
        /// Same numbering steps as DokNumerRejNowy, but every lookup goes through con and tran.
        /// Reading the last number and the symbols therefore happens inside the caller's
        /// transaction. The early returns, the "blad" check and the template substitutions match
        /// the non-transactional version exactly.
        /// </summary>
        public static string DokNumerRejNowyInTrans(int par_idrej, DateTime par_data, string par_symrej, string par_symdok, string par_symkom, string par_symoso, int par_dysid, string par_szablon, string par_zerowanie, ref string out_order, OleDbConnection con, OleDbTransaction tran)
        {
            string numer;

            if (par_idrej == 0 | par_zerowanie == null)
            {
                return "?REJ";
            }
            if (par_symdok == null)
            {
                return "?DOK";
            }

            numer = DokNumerRejOstatniInTrans(par_idrej, par_data, par_zerowanie, con, tran);
            if (numer != "blad")
            {
                int liczba = 0;
                if (numer != "0")
                {
                    // The same fixed layout applies: characters 6 to 14 of rej_order are the
                    // nine-digit counter.
                    numer = numer.Substring(6, 9);
                    liczba = Convert.ToInt32(numer);
                }
                liczba++;

                string rok = "000000000" + liczba.ToString();
                string rln = "0000" + par_idrej.ToString();

                par_szablon = par_szablon.Replace("Numer[3]", rok.Substring(rok.Length - 3));
                par_szablon = par_szablon.Replace("Numer[4]", rok.Substring(rok.Length - 4));
                par_szablon = par_szablon.Replace("Numer[5]", rok.Substring(rok.Length - 5));
                par_szablon = par_szablon.Replace("Numer[6]", rok.Substring(rok.Length - 6));
                par_szablon = par_szablon.Replace("Numer[7]", rok.Substring(rok.Length - 7));
                par_szablon = par_szablon.Replace("Numer[8]", rok.Substring(rok.Length - 8));
                par_szablon = par_szablon.Replace("Numer[9]", rok.Substring(rok.Length - 9));
                par_szablon = par_szablon.Replace("Numer", liczba.ToString());
                par_szablon = par_szablon.Replace("Dzień[2]", par_data.ToString("dd"));
                par_szablon = par_szablon.Replace("Miesiąc[2]", par_data.ToString("MM"));
                par_szablon = par_szablon.Replace("Rok[4]", par_data.Year.ToString());
                par_szablon = par_szablon.Replace("Rok[2]", par_data.Year.ToString().Substring(2));

                // The symbol lookups share the caller's transaction, with the same fallback texts
                // as outside it.
                par_symoso = FunBaza.ExecuteSelectStrInTrans("SELECT symbol FROM db_users WHERE user_id = " + par_dysid.ToString(), "?DYS", con, tran);
                int tmpgrupa = FunBaza.ExecuteSelectIntInTrans("SELECT grupa_id FROM db_users WHERE user_id = " + par_dysid, 0, con, tran);
                par_symkom = FunBaza.ExecuteSelectStrInTrans("SELECT symbol FROM db_users_grupy WHERE grupa_id = " + tmpgrupa.ToString(), "?KOMDYS", con, tran);

                par_szablon = par_szablon.Replace("Komórka", par_symkom.Length == 0 ? "?KOM" : par_symkom);
                par_szablon = par_szablon.Replace("Pracownik", par_symoso.Length == 0 ? "?UŻY" : par_symoso);
                par_szablon = par_szablon.Replace("Rejestr", par_symrej.Length == 0 ? "?REJ" : par_symrej);
                par_szablon = par_szablon.Replace("Dokument", par_symdok.Length == 0 ? "?DOK" : par_symdok);

                out_order = par_data.Year.ToString() + par_data.ToString("MM") + rok.Substring(rok.Length - 9) + rln.Substring(rln.Length - 4);
            }
            else
            {
                par_szablon = "???";
            }

            return par_szablon;
        }
        /// <summary>
        /// Transactional twin of DokNumerRejOstatni, with identical reset windows and "0" as the
        /// fallback. The query runs on the caller's connection and transaction.
        /// </summary>
        public static string DokNumerRejOstatniInTrans(int par_idrej, DateTime par_data, string par_zerowanie, OleDbConnection con, OleDbTransaction tran)
        {
            string result = "";
            string query = "";

            if (par_zerowanie == "R")
            {
                query = "SELECT rej_order FROM for_dokumenty WHERE rej_id = " + par_idrej.ToString() + " And DATEPART(year, rej_data) = " + par_data.Year.ToString() + " ORDER BY rej_order DESC";
            }
            else if (par_zerowanie == "M")
            {
                query = "SELECT rej_order FROM for_dokumenty WHERE rej_id = " + par_idrej.ToString() + " And DATEPART(year, rej_data) = " + par_data.Year.ToString() + " And DATEPART(month, rej_data) = " + par_data.Month.ToString() + " ORDER BY rej_order DESC";
            }
            else if (par_zerowanie == "D")
            {
                query = "SELECT rej_order FROM for_dokumenty WHERE rej_id = " + par_idrej.ToString() + " And DATEPART(year, rej_data) = " + par_data.Year.ToString() + " And DATEPART(month, rej_data) = " + par_data.Month.ToString() + " And DATEPART(day, rej_data) = " + par_data.Day.ToString() + " ORDER BY rej_order DESC";
            }
            else
            {
                query = "SELECT rej_order FROM for_dokumenty WHERE rej_id = " + par_idrej.ToString() + " ORDER BY rej_order DESC";
            }

            result = FunBaza.ExecuteSelectStrInTrans(query, "0", con, tran);

            return result;
        }

        /// <summary>
        /// Reads the przekazanie value of the highest-numbered circulation step, among rows with
        /// obieg_lp set, with "" passed as the fallback. The result is true only when that value
        /// equals "stop".
        /// </summary>
        public static bool DokOstatniEtap(long par_forid)
        {
            bool rozstrzygniete = false;
            string selectbieg = "SELECT przekazanie FROM for_dokumenty_obieg WHERE for_id = " + par_forid.ToString() + " And obieg_lp IS NOT NULL ORDER BY obieg_lp DESC ";
            string wynik = FunBaza.ExecuteSelectStr(selectbieg, "");
            if (wynik == "stop")
            {
                rozstrzygniete = true;
            }
            return rozstrzygniete;
        }
        /// <summary>
        /// Sends notification e-mails for a document action named by par_opcja. "dyspozycja" mails
        /// a summary to the new addressee; "odbior" mails the creator, the users in user_nad and
        /// user_id_wim, and step holders; "anuluj" mails the creator, user_nad and step holders.
        /// "wycofaj", or an empty SMTP server or sender address, ends the call at once. Each
        /// recipient's own mail_dok_* flags decide whether they are written to.
        /// </summary>
        public static void PowiadomieniaEmail(Form par_parent, string par_opcja, long par_forid)
        {
            if(par_opcja == "wycofaj")
            {
                return;
            }
            if(ParBaza.SMTPSerwer.Length == 0)
            {
                return;
            }
            if (ParBaza.SMTPMail.Length == 0)
            {
                return;
            }
            int w_od = 0, w_odko = 0, w_odpo = 0, w_do = 0;
            bool etap_nowy = false;
            bool akceptacja = false;
            bool zakonczenie = false;
            bool anulowanie = false;
            string email = "";
            string dok_nazwa = "", dok_numer = "", dok_data = "", wpr_nazwa = "", ma_nazwa = "";
            int dok_etap = 0, dok_max = 0;
            string dok_attach = "";
            string komunikat = "";
            string amessage = "";
            int file_no = 0;
            string query;
            OleDbDataReader reader;

            // One document row supplies the creator's id and flags (from the db_users row of
            // user_id_wpr), the creator's user_id_nad as user_nad, and the holder's name. The LEFT
            // JOIN still yields a row when the document has no holder.
            if (par_opcja == "odbior" | par_opcja == "dyspozycja" | par_opcja == "anuluj")
            {
                query = "SELECT d.user_id_wpr, d.user_id_wim, d.dok_numer, d.dok_data, d.dok_obieg, d.dok_obieg_max, sd.nazwa As dok_nazwa, d.user_id_od, d.user_id_ma, d.user_id_do, u.mail_dok_etap, u.mail_dok_akce, u.mail_dok_ma, u.mail_dok_end, u.mail_dok_epo, u.mail_dok_ewi, u.mail_dok_anmo, u.mail_dok_anpo, u.email, u.nazwa As user_wpr_nazwa, u.user_id_nad As user_nad, u1.nazwa As user_ma_nazwa FROM for_dokumenty d JOIN slo_dokumenty sd ON d.dok_id = sd.dok_id JOIN db_users u ON d.user_id_wpr = u.user_id LEFT JOIN db_users u1 ON d.user_id_ma = u1.user_id WHERE d.for_id = " + par_forid.ToString();
                reader = FunBaza.ExecuteReader(query);
                if (reader != null)
                {
                    if (reader.Read())
                    {
                        w_od = (int)reader["user_id_wpr"];
                        w_odpo = Convert.IsDBNull(reader["user_nad"]) ? 0 : Convert.ToInt32(reader["user_nad"]);
                        w_odko = Convert.IsDBNull(reader["user_id_wim"]) ? 0 : Convert.ToInt32(reader["user_id_wim"]);
                        w_do = Convert.IsDBNull(reader["user_id_do"]) ? 0 : Convert.ToInt32(reader["user_id_do"]);
                        
                        etap_nowy = Convert.IsDBNull(reader["mail_dok_etap"]) ? false : Convert.ToBoolean(reader["mail_dok_etap"]);
                        akceptacja = Convert.IsDBNull(reader["mail_dok_akce"]) ? false : Convert.ToBoolean(reader["mail_dok_akce"]);
                        zakonczenie = Convert.IsDBNull(reader["mail_dok_end"]) ? false : Convert.ToBoolean(reader["mail_dok_end"]);
                        anulowanie = Convert.IsDBNull(reader["mail_dok_anmo"]) ? false : Convert.ToBoolean(reader["mail_dok_anmo"]);
                        
                        email = reader["email"].ToString();
                        dok_nazwa = reader["dok_nazwa"].ToString();
                        dok_numer = reader["dok_numer"].ToString();
                        // dok_data, dok_obieg and dok_obieg_max are unboxed directly, so a NULL in
                        // those columns throws. The nullable columns above go through IsDBNull and
                        // default to 0 or false.
                        DateTime tmpdat = (DateTime)reader["dok_data"];
                        dok_data = tmpdat.ToShortDateString();
                        dok_etap = (int)reader["dok_obieg"];
                        dok_max = (int)reader["dok_obieg_max"];
                        wpr_nazwa = reader["user_wpr_nazwa"].ToString();
                        ma_nazwa = reader["user_ma_nazwa"].ToString();
                    }
                    reader.Close();
                    reader.Dispose();
                }
            }

            // The dok_max read above is replaced. It becomes dok_etap only for a receipt whose
            // last step is marked "stop", and is 0 otherwise. Later, "dok_etap == dok_max"
            // therefore means the final step was reached, or that dok_etap is 0 itself. For
            // "anuluj", subjects show "n/0".
            dok_max = 0;
            if(par_opcja == "odbior" && DokOstatniEtap(par_forid))
            {
                dok_max = dok_etap;
            }

            // Dysponowanie
            if (par_opcja == "dyspozycja" & w_do > 0)
            {
                // Runs only when the document now has an addressee. The addressee's own flags
                // replace etap_nowy and zakonczenie, which were read for the creator.
                bool anupop = false;
                string opiekun_email = "";
                string opiekun_nazwa = "";
                query = "SELECT mail_dok_etap, mail_dok_ma, mail_dok_end, email, nazwa FROM db_users WHERE user_id = " + w_do.ToString();
                reader = FunBaza.ExecuteReader(query);
                if (reader != null)
                {
                    if (reader.Read())
                    {
                        etap_nowy = Convert.IsDBNull(reader["mail_dok_etap"]) ? false : Convert.ToBoolean(reader["mail_dok_etap"]);
                        zakonczenie = Convert.IsDBNull(reader["mail_dok_end"]) ? false : Convert.ToBoolean(reader["mail_dok_end"]);
                        anupop = Convert.IsDBNull(reader["mail_dok_ma"]) ? false : Convert.ToBoolean(reader["mail_dok_ma"]);
                        opiekun_email = reader["email"].ToString();
                        opiekun_nazwa = reader["nazwa"].ToString();
                    }
                    reader.Close();
                }

                // When the addressee's mail_dok_ma flag is set and an address exists, every
                // document currently addressed to them is listed, numbered from 1 as "1. name Nr
                // number od sender", one per line. The list is sent as a single message whose
                // subject carries the count.
                if(anupop & opiekun_email.Length > 0)
                {
                    query = "SELECT d.dok_numer, d.dok_data, d.dok_obieg, d.dok_obieg_max, sd.nazwa As dok_nazwa, u.nazwa As user_od_nazwa FROM for_dokumenty d LEFT JOIN db_users u ON d.user_id_od = u.user_id JOIN slo_dokumenty sd ON d.dok_id = sd.dok_id WHERE d.user_id_do = " + w_do.ToString();
                    reader = FunBaza.ExecuteReader(query);
                    if (reader != null)
                    {
                        while (reader.Read())
                        {
                            file_no++;
                            dok_nazwa = reader["dok_nazwa"].ToString();
                            dok_numer = reader["dok_numer"].ToString();
                            DateTime tmpdat = (DateTime)reader["dok_data"];
                            dok_data = tmpdat.ToShortDateString();
                            wpr_nazwa = reader["user_od_nazwa"].ToString();
                            amessage = amessage + file_no.ToString() + ". " + dok_nazwa + " Nr " + dok_numer + " od " + wpr_nazwa + "\r\n";
                        }
                        reader.Close();
                    }

                    if (file_no > 0)
                    {
                        string subject = "Dokumenty do odbioru (" + file_no.ToString() + ")";
                        string body = "Dokumenty oczekujące na odbiór" + "\r\n\r\n" + amessage + "\r\n\r\n\r\n" + "Wiadomość została wysłana automatycznie przez system DMS Forms." + "\r\n" + "Proszę na nią nie odpowiadać.";
                        FunSys.EMailWyslij(par_parent, false, opiekun_email, opiekun_nazwa, subject, body, "");
                    }
                }
            }

            // Akceptacje
            dok_attach = "";
            // Receipt mails need a creator id and a non-empty creator address. The blocks below
            // are independent of each other, so one receipt can send several mails.
            if (par_opcja == "odbior" & w_od > 0 & email.Length > 0)
            {
                // Zakończenie obiegu
                if (zakonczenie & dok_etap == dok_max)
                {
                    // Sent when the creator's mail_dok_end flag is set and the final step was
                    // reached. The subject shows the step as "n/n".
                    komunikat = dok_nazwa + " nr " + dok_numer + " - zakończył obieg (" + dok_etap.ToString() + "/" + dok_max.ToString() + ")";
                    string amessage2 = "Dokument: " + dok_nazwa + " nr " + dok_numer + " z dnia: " + dok_data + "\r\n\r\n" + "wystawiony przez: " + wpr_nazwa + "\r\n" + "został przyjęty przez: " + ma_nazwa + " i zakończył obieg." + "\r\n\r\n\r\n" + "Wiadomość została wysłana automatycznie przez system DMS Forms." + "\r\n" + "Proszę na nią nie odpowiadać.";
                    // par_parent must be a karFORMS here, or the cast throws.
                    // WydrukDokumentuDoPliku supplies the attachment path, which is kept in
                    // dok_attach so later mails in this call can reuse it.
                    karFORMS parentform = (karFORMS)par_parent;
                    dok_attach = parentform.WydrukDokumentuDoPliku(par_forid);
                    FunSys.EMailWyslij(par_parent, false, email, wpr_nazwa, komunikat, amessage2, dok_attach);
                }

                // Zakończenie z wszystkimi akceptacjami
                if (akceptacja)
                {
                    // All-accepted test: the number of decision rows with a user must equal the
                    // number with tak = 1, and both must be above zero. Example: 3 and 3 sends a
                    // mail, while 3 and 2, or 0 and 0, do not.
                    int ilemamzaa = FunBaza.ExecuteSelectInt("SELECT count(*) FROM for_dokumenty_decyzje WHERE for_id = "+par_forid.ToString()+" And user_id > 0 ", 0, 0);
                    int ilezaa = FunBaza.ExecuteSelectInt("SELECT count(*) FROM for_dokumenty_decyzje WHERE for_id = "+par_forid.ToString()+" And tak = 1 ", 0, 0);
                    if(ilemamzaa == ilezaa & ilemamzaa > 0 & ilezaa > 0)
                    {
                        komunikat =  dok_nazwa + " nr " + dok_numer + " - został zaakceptowany";
                        string amessage2 = "Dokument: " + dok_nazwa + " nr " + dok_numer + " z dnia: " + dok_data + "\r\n\r\n" + "wystawiony przez: " + wpr_nazwa + "\r\n" + "został przyjęty przez: " + ma_nazwa + " z wszystkimi wymaganymi akceptacjami." + "\r\n\r\n\r\n" + "Wiadomość została wysłana automatycznie przez system DMS Forms." + "\r\n" + "Proszę na nią nie odpowiadać.";
                        karFORMS parentform = (karFORMS)par_parent;
                        dok_attach = parentform.WydrukDokumentuDoPliku(par_forid);
                        FunSys.EMailWyslij(par_parent, false, email, wpr_nazwa, komunikat, amessage2, dok_attach);
                    }
                }

                // Przejście do następnego etapu
                if (etap_nowy)
                {
                    // Step-change mail to the creator, sent without an attachment whenever
                    // mail_dok_etap is set.
                    komunikat = dok_nazwa + " nr " + dok_numer + " - etap " + dok_etap.ToString() + "/" + dok_max.ToString();
                    string amessage2 = "Dokument: " + dok_nazwa + " nr " + dok_numer + " z dnia: " + dok_data + "\r\n\r\n" + "wystawiony przez: " + wpr_nazwa + "\r\n" +"został przyjęty przez: " + ma_nazwa + "\r\n\r\n\r\n" + "Wiadomość została wysłana automatycznie przez system DMS Forms." + "\r\n" + "Proszę na nią nie odpowiadać.";
                    FunSys.EMailWyslij(par_parent, false, email, wpr_nazwa, komunikat, amessage2, "");
                }

                // Etap końcowy
                if (dok_etap == dok_max)
                {
                    // Przełożony wydziałowy
                    if (w_odpo > 0)
                    {
                        // At the final step, the creator's user_nad gets a copy if that user's
                        // mail_dok_epo flag is set and they have an address. The attachment is
                        // generated only if this call has not made one yet.
                        query = "SELECT mail_dok_epo FROM db_users WHERE user_id = " + w_odpo.ToString();
                        if (FunBaza.ExecuteSelectBool(query, false, false))
                        {
                            query = "SELECT email FROM db_users WHERE user_id = " + w_odpo.ToString();
                            string tmpmail = FunBaza.ExecuteSelectStr(query, "");
                            if (tmpmail.Length > 0)
                            {
                                query = "SELECT nazwa FROM db_users WHERE user_id = " + w_odpo.ToString();
                                string tmpname = FunBaza.ExecuteSelectStr(query, "");

                                string asubject = dok_nazwa + " - etap " + dok_etap.ToString() + "/" + dok_max.ToString();
                                string amessage2 = "Dokument: " + dok_nazwa + " nr " + dok_numer + " z dnia: " + dok_data + "\r\n\r\n" + "wystawiony przez: " + wpr_nazwa + "\r\n" + "został przyjęty przez: " + ma_nazwa + " i zakończył obieg." + "\r\n\r\n\r\n" + "Wiadomość została wysłana automatycznie przez system DMS Forms." + "\r\n" + "Proszę na nią nie odpowiadać.";
                                if (dok_attach.Length == 0)
                                {
                                    karFORMS parentform = (karFORMS)par_parent;
                                    dok_attach = parentform.WydrukDokumentuDoPliku(par_forid);
                                }
                                FunSys.EMailWyslij(par_parent, false, tmpmail, tmpname, asubject, amessage2, dok_attach);
                            }
                        }
                    }
                    //  Przełożony główny
                    if (w_odko > 0)
                    {
                        // Same pattern for the document's user_id_wim, gated by that user's
                        // mail_dok_ewi flag, and reusing any attachment already made.
                        query = "SELECT mail_dok_ewi FROM db_users WHERE user_id = " + w_odko.ToString();
                        if (FunBaza.ExecuteSelectBool(query, false, false))
                        {
                            query = "SELECT email FROM db_users WHERE user_id = " + w_odko.ToString();
                            string tmpmail = FunBaza.ExecuteSelectStr(query, "");
                            if (tmpmail.Length > 0)
                            {
                                query = "SELECT nazwa FROM db_users WHERE user_id = " + w_odko.ToString();
                                string tmpname = FunBaza.ExecuteSelectStr(query, "");

                                string asubject = dok_nazwa + " nr " + dok_numer + ", etap " + dok_etap.ToString() + "/" + dok_max.ToString() + " - przyjęty ";
                                string amessage2 = "Dokument: " + dok_nazwa + " nr " + dok_numer + " z dnia: " + dok_data + "\r\n\r\n" + "wystawiony przez: " + wpr_nazwa + "\r\n" + "został przyjęty przez: " + ma_nazwa + " i zakończył obieg." + "\r\n\r\n\r\n" + "Wiadomość została wysłana automatycznie przez system DMS Forms." + "\r\n" + "Proszę na nią nie odpowiadać.";
                                if (dok_attach.Length == 0)
                                {
                                    karFORMS parentform = (karFORMS)par_parent;
                                    dok_attach = parentform.WydrukDokumentuDoPliku(par_forid);
                                }

                                FunSys.EMailWyslij(par_parent, false, tmpmail, tmpname, asubject, amessage2, dok_attach);
                            }
                        }
                    }
                }
                         
                // Etapy, które nie zaakceptowały
                dok_etap--;
                // dok_etap has just been lowered by one, so this looks at the previous step.
                // Because dok_max is non-zero only at the final step, this block runs only when
                // that step is reached and the original dok_etap was at least 2.
                if (dok_etap > 0 & dok_max > 0)
                {
                    query = "SELECT user_id FROM for_dokumenty_decyzje WHERE for_id = " + par_forid.ToString() + " And obieg_lp = " + dok_etap.ToString() + " And tak = 0 ";
                    // no is the user of a refusing decision (tak = 0) at that step, read with 0 as
                    // the fallback. When one is found, circulation holders with mail_dok_beza,
                    // except that user, are told who did not accept.
                    int no = FunBaza.ExecuteSelectInt(query, 0, 0);
                    if (no > 0)
                    {
                        query = "SELECT u.email, u.nazwa FROM for_dokumenty_obieg o INNER JOIN db_users u ON o.user_id_ma = u.user_id WHERE o.for_id = " + par_forid.ToString() + " And u.mail_dok_beza = 1 And u.user_id <> " + no.ToString();
                        reader = FunBaza.ExecuteReader(query);
                        if (reader != null)
                        {
                            string tmpname = FunBaza.ExecuteSelectStr("SELECT nazwa FROM db_users WHERE user_id = " + no.ToString(), "???");
                            while (reader.Read())
                            {
                                string tmpmail = reader["email"].ToString();
                                string tmpuser = reader["nazwa"].ToString();
                                string asubject = dok_nazwa + " nr " + dok_numer + " - brak akceptacji: "+tmpname+" , etap " + dok_etap.ToString() + "/" + dok_max.ToString();
                                string amessage2 = "Dokument: " + dok_nazwa + " nr " + dok_numer + " z dnia: " + dok_data + "\r\n\r\n" + "wystawiony przez: " + wpr_nazwa + "\r\n" + "nie został zaakceptowany przez: " + tmpname + "." + "\r\n\r\n\r\n" + "Wiadomość została wysłana automatycznie przez system DMS Forms." + "\r\n" + "Proszę na nią nie odpowiadać.";
                                FunSys.EMailWyslij(par_parent, false, tmpmail, tmpuser, asubject, amessage2, "");
                            }
                        }
                    }
                    else
                    {
                        // If there is no refusal, a second query also matches undecided (null)
                        // rows. Only when none is found do holders with mail_dok_zaak, except the
                        // current user, get the accepted message.
                        query = "SELECT user_id FROM for_dokumenty_decyzje WHERE for_id = " + par_forid.ToString() + " And obieg_lp = " + dok_etap.ToString() + " And ( tak = 0 or tak is null) ";
                        no = FunBaza.ExecuteSelectInt(query, 0, 0);
                        if (no == 0)
                        {
                            query = "SELECT u.email, u.nazwa FROM for_dokumenty_obieg o INNER JOIN db_users u ON o.user_id_ma = u.user_id WHERE o.for_id = " + par_forid.ToString() + " And u.mail_dok_zaak = 1 And u.user_id <> " + ParBaza.UserID.ToString();
                            reader = FunBaza.ExecuteReader(query);
                            if (reader != null)
                            {
                                while (reader.Read())
                                {
                                    string tmpmail = reader["email"].ToString();
                                    string tmpuser = reader["nazwa"].ToString();
                                    string asubject = dok_nazwa + " nr " + dok_numer + " - zaakceptowany, etap " + dok_etap.ToString() + "/" + dok_max.ToString();
                                    string amessage2 = "Dokument: " + dok_nazwa + " nr " + dok_numer + " z dnia: " + dok_data + "\r\n\r\n" + "wystawiony przez: " + wpr_nazwa + "\r\n" + "został zaakceptowany przez wszystkich użytkowników." + "\r\n\r\n\r\n" + "Wiadomość została wysłana automatycznie przez system DMS Forms." + "\r\n" + "Proszę na nią nie odpowiadać.";
                                    FunSys.EMailWyslij(par_parent, false, tmpmail, tmpuser, asubject, amessage2, "");
                                }
                            }
                        }
                    }
                }
            }

            // Anulowanie obiegu
            if (par_opcja == "anuluj")
            {
                // Anulujący
                if (anulowanie & email.IndexOf("@") > 0)
                {
                    // The creator is mailed when their mail_dok_anmo flag is set and their address
                    // has an "@" after its first character.
                    komunikat = dok_nazwa + " nr " + dok_numer + " - został anulowany (" + dok_etap.ToString() + "/" + dok_max.ToString() + ")";
                    string amessage2 = "Dokument: " + dok_nazwa + " nr " + dok_numer + " z dnia: " + dok_data + "\r\n\r\n" + "wystawiony przez: " + wpr_nazwa + "\r\n" + "został anulowany i zakończył obieg." + "\r\n\r\n\r\n" + "Wiadomość została wysłana automatycznie przez system DMS Forms." + "\r\n" + "Proszę na nią nie odpowiadać.";
                    FunSys.EMailWyslij(par_parent, false, email, wpr_nazwa, komunikat, amessage2, "");
                }
                // Przełożony anulujący / odbierający
                if (w_odpo > 0)
                {
                    // The creator's user_nad is mailed when that user's mail_dok_anpo flag is set
                    // and they have an address.
                    query = "SELECT mail_dok_anpo FROM db_users WHERE user_id = " + w_odpo.ToString();
                    if (FunBaza.ExecuteSelectBool(query, false, false))
                    {
                        query = "SELECT email FROM db_users WHERE user_id = " + w_odpo.ToString();
                        string tmpmail = FunBaza.ExecuteSelectStr(query, "");
                        if (tmpmail.Length > 0)
                        {
                            query = "SELECT nazwa FROM db_users WHERE user_id = " + w_odpo.ToString();
                            string tmpname = FunBaza.ExecuteSelectStr(query, "");

                            komunikat = dok_nazwa + " nr " + dok_numer + " - został anulowany (" + dok_etap.ToString() + "/" + dok_max.ToString() + ")";
                            string amessage2 = "Dokument: " + dok_nazwa + " nr " + dok_numer + " z dnia: " + dok_data + "\r\n\r\n" + "wystawiony przez: " + wpr_nazwa + "\r\n" + "został anulowany i zakończył obieg." + "\r\n\r\n\r\n" + "Wiadomość została wysłana automatycznie przez system DMS Forms." + "\r\n" + "Proszę na nią nie odpowiadać.";
                            FunSys.EMailWyslij(par_parent, false, tmpmail, tmpname, komunikat, amessage2, "");
                        }
                    }
                }
                // Akceptujący, wszystkie etapy
                query = "SELECT u.email, u.nazwa FROM for_dokumenty_obieg o INNER JOIN db_users u ON o.user_id_ma = u.user_id WHERE o.for_id = " + par_forid.ToString() + " And u.mail_dok_anpr = 1 ";
                // Every circulation holder with mail_dok_anpr gets a message. The join yields one
                // row per obieg row, so a user holding several steps gets one mail per step.
                reader = FunBaza.ExecuteReader(query);
                if (reader != null)
                {
                    while (reader.Read())
                    {
                        string tmpmail = reader["email"].ToString();
                        string tmpuser = reader["nazwa"].ToString();
                        string asubject = dok_nazwa + " nr " + dok_numer + " - został anulowany (" + dok_etap.ToString() + "/" + dok_max.ToString();
                        string amessage2 = "Dokument: " + dok_nazwa + " nr " + dok_numer + " z dnia: " + dok_data + "\r\n\r\n" + "wystawiony przez: " + wpr_nazwa + "\r\n" + "został anulowany i zakończył obieg." + "\r\n\r\n\r\n" + "Wiadomość została wysłana automatycznie przez system DMS Forms." + "\r\n" + "Proszę na nią nie odpowiadać.";
                        FunSys.EMailWyslij(par_parent, false, tmpmail, tmpuser, asubject, amessage2, "");
                    }
                }
            }
        }

        /// <summary>
        /// Copies the record behind a tree node as a new record named "Kopia " + par_nazwa, placed
        /// in group par_grupa. "rd" copies a for_rejestry row, "ru" a db_users row with its
        /// db_users_dostep rows, and "rs" a slo_dokumenty row with its decision, obieg, field and
        /// file rows. The new node is added under the tree's selected node and then selected, so a
        /// node must be selected beforehand. Any other non-empty par_rodzaj only toggles the
        /// cursor.
        /// </summary>
        public static void WklejRejestr(TreeView par_tree, string par_rodzaj, string par_nazwa, int par_rejid, int par_grupa)
        {
            if (par_rodzaj.Length == 0)
            {
                return;
            }

            Cursor.Current = Cursors.WaitCursor;

            // The name is limited to 35 characters. A 40-character name becomes "Kopia " plus 40,
            // which is 46 characters, and is cut to the first 35.
            string nazwa = "Kopia " + par_nazwa;
            if (nazwa.Length > 35)
            {
                nazwa = nazwa.Substring(0, 35);
            }

            string query;
            int tmpid;
            string tmptag;
            OleDbDataReader reader;
            TreeNode node;
            string login;

            if (par_rodzaj == "rd") // Rejestry
            {
                // The insert carries an @nowe_id placeholder and is paired with a max-id query for
                // FunBaza.ExecuteInsertAutoId. Only a result above 0 is taken as the new id and
                // leads to copying.
                query = "INSERT INTO for_rejestry (rej_id, nazwa, grupa_id, modyfikacja) VALUES (@nowe_id, '" + TekstSql(nazwa) + "'," + par_grupa.ToString() + ",'MA')";
                tmpid = FunBaza.ExecuteInsertAutoId(query, "SELECT max(rej_id) FROM for_rejestry");
                if (tmpid > 0)
                {
                    tmptag = "rdx" + tmpid.ToString();

                    query = "SELECT * FROM for_rejestry WHERE rej_id = " + par_rejid.ToString();
                    reader = FunBaza.ExecuteReader(query);
                    if (reader.Read())
                    {
                        // Columns are filled by replacing named placeholders in the text. Strings
                        // are escaped with TekstSql, and flags are converted with Convert.ToInt16,
                        // so true becomes 1.
                        query = "UPDATE for_rejestry SET dokumenty = '@dokumenty', numer_szablon = '@numer_szablon', numer_separator = '@numer_separator', numer_zerowanie = '@numer_zerowanie', numer_edycja = @numer_edycja, numer_auto = @numer_auto WHERE rej_id = " + tmpid.ToString();
                        query = query.Replace("@dokumenty", TekstSql(reader["dokumenty"].ToString()));
                        query = query.Replace("@numer_szablon", TekstSql(reader["numer_szablon"].ToString()));
                        query = query.Replace("@numer_separator", TekstSql(reader["numer_separator"].ToString()));
                        query = query.Replace("@numer_zerowanie", TekstSql(reader["numer_zerowanie"].ToString()));
                        query = query.Replace("@numer_edycja", Convert.ToInt16(reader["numer_edycja"]).ToString());
                        query = query.Replace("@numer_auto", Convert.ToInt16(reader["numer_auto"]).ToString());
                        FunBaza.ExecuteNonQuery(query);

                        node = par_tree.SelectedNode.Nodes.Add(nazwa);
                        par_tree.SelectedNode.Expand();
                        node.Tag = tmptag;
                        par_tree.SelectedNode = node;
                    }
                    reader.Close();
                    reader.Dispose();
                }
            }
            else if (par_rodzaj == "ru") // Uzytkownicy
            {
                // A fresh login comes from FunBaza.LoginNowyUtworz, because the source user's
                // login is not copied.
                login = FunBaza.LoginNowyUtworz();

                query = "INSERT INTO db_users (user_id, nazwa, login, grupa_id) VALUES (@nowe_id, '" + TekstSql(nazwa) + "','"+TekstSql(login)+"'," + par_grupa.ToString() + ")";
                tmpid = FunBaza.ExecuteInsertAutoId(query, "SELECT max(user_id) FROM db_users");
                if (tmpid > 0)
                {
                    tmptag = "rux" + tmpid.ToString();

                    query = "SELECT * FROM db_users WHERE user_id = " + par_rejid.ToString();
                    reader = FunBaza.ExecuteReader(query);
                    if (reader.Read())
                    {
                        query = "UPDATE db_users SET stanowisko = '@stanowisko', email = '@email', telefon_wew = '@telefon_wew', telefon_kom = '@telefon_kom', uwagi = '@uwagi', admin = @admin, blokada = @blokada, wirtualny = @wirtualny, bezmenu = @bezmenu, bezod = @bezod, bezdo = @bezdo, user_id_nad = @user_id_nad, user_id_kon = @user_id_kon WHERE user_id = " + tmpid.ToString();
                        query = query.Replace("@stanowisko", TekstSql(reader["stanowisko"].ToString()));
                        query = query.Replace("@email", TekstSql(reader["email"].ToString()));
                        query = query.Replace("@telefon_wew", TekstSql(reader["telefon_wew"].ToString()));
                        query = query.Replace("@telefon_kom", TekstSql(reader["telefon_kom"].ToString()));
                        query = query.Replace("@uwagi", TekstSql(reader["uwagi"].ToString()));
                        query = query.Replace("@admin", Convert.ToInt16(reader["admin"]).ToString());
                        query = query.Replace("@blokada", Convert.ToInt16(reader["blokada"]).ToString());
                        query = query.Replace("@wirtualny", Convert.ToInt16(reader["wirtualny"]).ToString());
                        query = query.Replace("@bezmenu", Convert.ToInt16(reader["bezmenu"]).ToString());
                        query = query.Replace("@bezod", Convert.ToInt16(reader["bezod"]).ToString());
                        query = query.Replace("@bezdo", Convert.ToInt16(reader["bezdo"]).ToString());
                        // PodstawNullInt receives the literal "null" as its alternative text for
                        // each reference column.
                        query = query.Replace("@user_id_nad", FunSys.PodstawNullInt(reader["user_id_nad"], "null"));
                        query = query.Replace("@user_id_kon", FunSys.PodstawNullInt(reader["user_id_kon"], "null"));
                        FunBaza.ExecuteNonQuery(query);

                        // INSERT ... SELECT copies every access row of the source user in one
                        // statement, giving each row the new user id.
                        query = "INSERT INTO db_users_dostep (user_id, tablica, dostep, uprawnienia) SELECT " + tmpid.ToString() + ", tablica, dostep, uprawnienia FROM db_users_dostep WHERE user_id = " + par_rejid.ToString();
                        FunBaza.ExecuteNonQuery(query);

                        node = par_tree.SelectedNode.Nodes.Add(nazwa);
                        par_tree.SelectedNode.Expand();
                        node.Tag = tmptag;
                        par_tree.SelectedNode = node;
                    }
                    reader.Close();
                    reader.Dispose();
                }
            }
            else if (par_rodzaj == "rs") // Szablony dokumentów
            {
                query = "INSERT INTO slo_dokumenty (dok_id, nazwa, grupa_id) VALUES (@nowe_id, '" + TekstSql(nazwa) + "'," + par_grupa.ToString() + ")";
                tmpid = FunBaza.ExecuteInsertAutoId(query, "SELECT max(dok_id) FROM slo_dokumenty");
                if (tmpid > 0)
                {
                    tmptag = "rsx" + tmpid.ToString();

                    query = "SELECT * FROM slo_dokumenty WHERE dok_id = " + par_rejid.ToString();
                    reader = FunBaza.ExecuteReader(query);
                    if (reader.Read())
                    {
                        query = "UPDATE slo_dokumenty SET tytul = '@tytul', szab_nazwa = '@szab_nazwa', szab_html = '@szab_html' WHERE dok_id = " + tmpid.ToString();
                        query = query.Replace("@tytul", TekstSql(reader["tytul"].ToString()));
                        query = query.Replace("@szab_nazwa", TekstSql(reader["szab_nazwa"].ToString()));
                        query = query.Replace("@szab_html", TekstSql(reader["szab_html"].ToString()));
                        FunBaza.ExecuteNonQuery(query);

                        // Each child table is copied with INSERT ... SELECT, which swaps dok_id
                        // for the new id and keeps the other listed columns as they are.
                        query = "INSERT INTO slo_dokumenty_decyzje (dok_id, lp, etap_lp, akceptacja) SELECT " + tmpid.ToString() + ", lp, etap_lp, akceptacja FROM slo_dokumenty_decyzje WHERE dok_id = " + par_rejid.ToString();
                        FunBaza.ExecuteNonQuery(query);

                        query = "INSERT INTO slo_dokumenty_obieg (dok_id, etap_lp, przekazanie, user_id, user_grupa_id, edycja, goto_lp) SELECT " + tmpid.ToString() + ", etap_lp, przekazanie, user_id, user_grupa_id, edycja, goto_lp FROM slo_dokumenty_obieg WHERE dok_id = " + par_rejid.ToString();
                        FunBaza.ExecuteNonQuery(query);

                        query = "INSERT INTO slo_dokumenty_pola (dok_id, lp, nazwa, typ, lista, wymagane, kolumna, etap_edycja) SELECT " + tmpid.ToString() + ", lp, nazwa, typ, lista, wymagane, kolumna, etap_edycja FROM slo_dokumenty_pola WHERE dok_id = " + par_rejid.ToString();
                        FunBaza.ExecuteNonQuery(query);

                        query = "INSERT INTO slo_dokumenty_pliki (dok_id, lp, nazwa, plik) SELECT " + tmpid.ToString() + ", lp, nazwa, plik FROM slo_dokumenty_pliki WHERE dok_id = " + par_rejid.ToString();
                        FunBaza.ExecuteNonQuery(query);

                        node = par_tree.SelectedNode.Nodes.Add(nazwa);
                        par_tree.SelectedNode.Expand();
                        node.Tag = tmptag;
                        par_tree.SelectedNode = node;
                    }
                    reader.Close();
                    reader.Dispose();
                }
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Offers to write par_usernad, par_userkon, par_usernad2 and par_usernad3 into the untaken
        /// circulation steps of documents that par_user entered, with dok_obieg = 0 and no
        /// addressee. Returns true when nothing matches, when the user answers No, or when every
        /// update reports success.
        /// </summary>
        public static bool AktualizujDokumenty(Form par_parent, int par_user, int par_usernad, int par_userkon, int par_usernad2, int par_usernad3)
        {
            bool status = true;
            string query;

            query = "SELECT count(*) FROM for_dokumenty WHERE user_id_wpr = "+par_user.ToString()+" And dok_obieg = 0 And user_id_do IS NULL ";
            int cnt = FunBaza.ExecuteSelectInt(query, 0, 0);
            if (cnt > 0)
            {
                Cursor.Current = Cursors.Default;
                string komunikat = "Znalezione zostały dokumenty ("+cnt.ToString()+"), podlegające aktualizacji obiegów nowymi ustawieniami przełożonych i kontrolerów. Zaktualizować obiegi dokumentów?";
                // The default button is the second one (No), so pressing Enter leaves the
                // documents unchanged.
                DialogResult wybor = MessageBox.Show(par_parent, komunikat, "Aktualizacja przełożonych w dokumentach", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (wybor == DialogResult.Yes)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    query = "SELECT for_id FROM for_dokumenty WHERE user_id_wpr = " + par_user.ToString() + " And dok_obieg = 0 And user_id_do IS NULL ";
                    OleDbDataReader reader = FunBaza.ExecuteReader(query);
                    if (reader != null)
                    {
                        while (reader.Read())
                        {
                            // for_id is unboxed as long, so the column must come back as a 64-bit
                            // integer.
                            long tmpnumer = (long)reader["for_id"];

                            // Placeholder steps are marked by user_grupa_id: -2 takes par_usernad,
                            // -3 par_userkon, -4 par_usernad2 and -5 par_usernad3. Only steps
                            // without data_ma change. A positive id sets obieg_lp to null, while 0
                            // or below sets it to -1; for example, par_usernad 0 writes user_id 0
                            // with obieg_lp -1.
                            query = "UPDATE for_dokumenty_obieg SET user_id = "+par_usernad.ToString()+", obieg_lp = @obieg_lp WHERE for_id = "+tmpnumer.ToString()+" And user_grupa_id = -2 And data_ma is null ";
                            query = query.Replace("@obieg_lp", par_usernad > 0 ? "null" : "-1");
                            // status &= stays false once any update reports failure, while the
                            // loop carries on with the remaining documents.
                            status &= FunBaza.ExecuteNonQuery(query);

                            query = "UPDATE for_dokumenty_obieg SET user_id = "+par_userkon.ToString()+", obieg_lp = @obieg_lp WHERE for_id = "+tmpnumer.ToString()+" And user_grupa_id = -3 And data_ma is null ";
                            query = query.Replace("@obieg_lp", par_userkon > 0 ? "null" : "-1");
                            status &= FunBaza.ExecuteNonQuery(query);

                            query = "UPDATE for_dokumenty_obieg SET user_id = "+par_usernad2.ToString()+", obieg_lp = @obieg_lp WHERE for_id = "+tmpnumer.ToString()+" And user_grupa_id = -4 And data_ma is null ";
                            query = query.Replace("@obieg_lp", par_usernad2 > 0 ? "null" : "-1");
                            status &= FunBaza.ExecuteNonQuery(query);

                            query = "UPDATE for_dokumenty_obieg SET user_id = "+par_usernad3.ToString()+", obieg_lp = @obieg_lp WHERE for_id = "+tmpnumer.ToString()+" And user_grupa_id = -5 And data_ma is null ";
                            query = query.Replace("@obieg_lp", par_usernad3 > 0 ? "null" : "-1");
                            status &= FunBaza.ExecuteNonQuery(query);
                        }
                        reader.Close();
                        reader.Dispose();
                    }
                    Cursor.Current = Cursors.Default;
                }
            }
            return status;
        }

        /// <summary>
        /// Normalises a comma-separated id list for SQL in-lists. Each entry is trimmed, parsed as
        /// a long and reprinted, and entries that do not parse are dropped. Example: " 007, x,5"
        /// gives "7,5", while null, "" or "wszystkie" give "".
        /// </summary>
        private static string ListaId(string lista)
        {
            List<string> wynik = new List<string>();
            if (lista != null)
            {
                foreach (string element in lista.Split(','))
                {
                    long id;
                    if (long.TryParse(element.Trim(), out id))
                    {
                        wynik.Add(id.ToString());
                    }
                }
            }
            return string.Join(",", wynik);
        }

        /// <summary>
        /// Doubles every apostrophe so the value can be placed between single quotes in SQL text.
        /// "a'b" becomes "a''b", and null becomes "".
        /// </summary>
        private static string TekstSql(string wartosc)
        {
            if (wartosc == null)
            {
                return "";
            }
            return wartosc.Replace("'", "''");
        }
    }
}
