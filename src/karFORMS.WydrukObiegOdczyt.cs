/*
 * Builds report parameters for printing and shows the document's routing history in gridObieg on
 * this form. Each print path fills a ParametryRaportu from the grid selection, the edit fields or
 * a database row, then hands it to FunSys.ZasobnikWydrukOtworz, which places the print panel
 * inside pan_panel. The file export path then finds that panel by its "wydruk" tag and asks it for
 * a file. UstawDokument reacts to a change of document type: it updates the shared ParDok and
 * ParRej state, generates numbers and reloads fields, decisions and the routing grid.
 * DokumentObiegOdczyt writes one main row per routing record, followed by detail rows from its
 * helper methods.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;

namespace DMSForms
{
	public partial class karFORMS : System.Windows.Forms.Form
	{
		#region WydrukDokument - wydruk obiegowki

		/// <summary>
		/// Prints the documents selected in gridFORMS, so at least one row must be selected. The
		/// number range runs from the first entry of SelectedRows to the last, and the title comes
		/// from the first entry only.
		/// </summary>
		private void WydrukDokument(string opcja_from)
		{
			// wydruk wszystkich wskazanych
			this.butAnuluj.Focus();
			// Hides the toolbar and collapses Panel2 so the print panel has the form to itself.
			// The other print methods do the same.
			this.toolKartoteka.Visible = false;
			this.splitFORMS.Panel2Collapsed = true;
			ParametryRaportu RapPar;
			RapPar.raprodzaj = "dokument";
			RapPar.rapnazwa = "Dokument";
			RapPar.rej_id = ParRej.rej_id;
			RapPar.dok_id = (long)this.gridFORMS.SelectedRows[0].Cells["for_id"].Value;
			// A dok_id of 0 together with the for_id makes DokumentSzablonDrukOdczyt read this
			// document's own stored template, decompressed.
			RapPar.dok_szablon = this.DokumentSzablonDrukOdczyt(RapPar.dok_id, 0, true);
			RapPar.rej_nrod = this.gridFORMS.SelectedRows[0].Cells["rej_numer"].Value.ToString();
			RapPar.rej_nrdo = this.gridFORMS.SelectedRows[this.gridFORMS.SelectedRows.Count - 1].Cells["rej_numer"].Value.ToString();
			// Passes the for_id values of all selected rows, as KartotekaSelectedCells collects
			// them, so the report covers every selected row and not only the range ends.
			RapPar.rej_docs = this.KartotekaSelectedCells(this.gridFORMS, "for_id");
			RapPar.raptytul = this.gridFORMS.SelectedRows[0].Cells["sd__nazwa"].Value.ToString() + " Nr " + this.gridFORMS.SelectedRows[0].Cells["dok_numer"].Value.ToString();
			RapPar.karnazwa = this.Name;
			// With no tree node selected, the path falls back to the literal "Rejestr".
			if (this.akt_treemenu.SelectedNode != null)
			{
				RapPar.kartreepath = this.akt_treemenu.SelectedNode.FullPath;
			}
			else
			{
				RapPar.kartreepath = "Rejestr";
			}
			// Passes the grid's current SELECT text along with the form itself, so the print panel
			// receives the same query the list was built from.
			RapPar.karkomenda = this.adapter.SelectCommand.CommandText;
			RapPar.karokno = this;
			RapPar.rapfiltr = "";
			// The last argument is false here. The file export path passes true instead.
			FunSys.ZasobnikWydrukOtworz(this.pan_panel, this.pan_wczytaj, this, opcja_from, RapPar, false);
			this.pan_panel.Visible = true;
			// Repaints the parent of pan_wczytaj and the form at once, so the newly shown panel is
			// drawn before control returns.
			this.pan_wczytaj.Parent.Update();
			this.Update();
		}

		#endregion
		#region WydrukDokumentDokument - wydruk obiegowki z edycji dokumentu

		/// <summary>
		/// Prints the document open in the edit view. The values come from ParDok and the edit text
		/// boxes, not from the grid. The range starts and ends at the same register number, and
		/// rej_docs stays empty.
		/// </summary>
		private void WydrukDokumentDokument(string opcja_from)
		{
			// wydruk dokumentu wstepnie dodanego
			this.butAnuluj.Focus();
			this.toolKartoteka.Visible = false;
			this.splitFORMS.Panel2Collapsed = true;
			ParametryRaportu RapPar;
			// This path uses the kind "kartoteka" while the report name stays "Dokument", unlike
			// WydrukDokument, which uses "dokument".
			RapPar.raprodzaj = "kartoteka";
			RapPar.rapnazwa = "Dokument";
			RapPar.rej_id = ParRej.rej_id;
			RapPar.dok_id = ParDok.for_id;
			RapPar.dok_szablon = this.DokumentSzablonDrukOdczyt(RapPar.dok_id, 0, true);
			RapPar.rej_nrod = this.txtrej_numer.Text;
			RapPar.rej_nrdo = this.txtrej_numer.Text;
			RapPar.rej_docs = "";
			RapPar.raptytul = this.cmbdokument.Text + " Nr " + this.txtdok_numer.Text;
			RapPar.karnazwa = this.Name;
			RapPar.kartreepath = "Rejestr";
			RapPar.karkomenda = this.adapter.SelectCommand.CommandText;
			RapPar.karokno = this;
			RapPar.rapfiltr = "";
			FunSys.ZasobnikWydrukOtworz(this.pan_panel, this.pan_wczytaj, this, opcja_from, RapPar, false);
			this.pan_panel.Visible = true;
			this.pan_wczytaj.Parent.Update();
			this.Update();
		}

		#endregion
		#region WydrukDokumentuDoPliku - wydruk obiegowki do pliku

		/// <summary>
		/// Renders one document's print to a file and returns what panWydruk.RaportDoPliku returns.
		/// The result is "" when the reader is null or no panel tagged "wydruk" is found. pan_panel
		/// is hidden again in every case.
		/// </summary>
		public string WydrukDokumentuDoPliku(long for_id)
		{
			string WydrukDokumentuDoPlikuRet = "";
			string cSql = "";
			cSql = "SELECT d.rej_id, d.dok_id, sd.nazwa, d.dok_numer FROM for_dokumenty As d JOIN slo_dokumenty As sd ON d.dok_id = sd.dok_id WHERE d.for_id = " + for_id.ToString();
			System.Data.OleDb.OleDbDataReader cFORMSkar = FunBaza.ExecuteReader(cSql);
			if (cFORMSkar != null)
			{
				ParametryRaportu RapPar;
				if (cFORMSkar.Read())
				{
					RapPar.raprodzaj = "dokument";
					RapPar.rapnazwa = "Dokument";
					// The direct cast requires the provider to return rej_id as an Int32.
					RapPar.rej_id = (int)cFORMSkar["rej_id"];
					RapPar.dok_id = for_id;
					RapPar.dok_szablon = this.DokumentSzablonDrukOdczyt(RapPar.dok_id, 0, true);
					RapPar.rej_nrod = "";
					RapPar.rej_nrdo = "";
					RapPar.rej_docs = "";
					// Every backslash in the document number becomes a hyphen in the title. For
					// example, 12\3 becomes 12-3.
					RapPar.raptytul = cFORMSkar["nazwa"].ToString() + " Nr " + cFORMSkar["dok_numer"].ToString().Replace("\\", "-");
					RapPar.karnazwa = this.Name;
					RapPar.kartreepath = "";
					RapPar.karkomenda = this.adapter.SelectCommand.CommandText;
					RapPar.karokno = this;
					RapPar.rapfiltr = "";
					// Unlike the on-screen paths, this call passes "kartoteka" as the origin and
					// true as the last argument.
					FunSys.ZasobnikWydrukOtworz(this.pan_panel, this.pan_wczytaj, this, "kartoteka", RapPar, true);
				}
				// The reader is closed and disposed before the panel search, whether or not a row
				// was read.
				cFORMSkar.Close();
				cFORMSkar.Dispose();
				Control zasobnik = null;
				// Takes the first child whose Tag text is "wydruk". Tag.ToString() is called on
				// each child checked before the match, so those children need a non-null Tag.
				foreach (System.Windows.Forms.Control c in pan_panel.Controls)
				{
					if (c.Tag.ToString() == "wydruk")
					{
						zasobnik = c;
						break;
					}
				}
				if (zasobnik != null)
				{
					panWydruk pw = (panWydruk)zasobnik;
					// Calls the panel's Shown handler directly, with a null sender, so its setup
					// runs before RaportDoPliku.
					pw.panWydruk_Shown(null, EventArgs.Empty);
					WydrukDokumentuDoPlikuRet = pw.RaportDoPliku();
				}
			}
			pan_panel.Visible = false;
			pan_wczytaj.Parent.Update();
			this.Update();
			return WydrukDokumentuDoPlikuRet;
		}
		#endregion
		private void mnuFORMSWydrukKar_Click(object sender, System.EventArgs e)
		{
			WydrukKartoteka("kartoteka");
		}
		#region WydrukKartoteka - wydruk kartoteki z poziomu menu

		/// <summary>
		/// Prints the register list. A number range and the for_id list are added only when rows
		/// are selected; otherwise all three stay empty. The filter description is built from the
		/// three filter controls.
		/// </summary>
		public void WydrukKartoteka(string opcja_from)
		{
			this.butAnuluj.Focus();
			this.toolKartoteka.Visible = false;
			this.splitFORMS.Panel2Collapsed = true;
			ParametryRaportu RapPar;
			RapPar.raprodzaj = "kartoteka";
			RapPar.rapnazwa = "Kartoteka";
			RapPar.rej_id = ParRej.rej_id;
			RapPar.dok_id = 0;
			RapPar.dok_szablon = "";
			RapPar.rej_nrod = "";
			RapPar.rej_nrdo = "";
			RapPar.rej_docs = "";
			if (this.gridFORMS.SelectedRows.Count > 0)
			{
				RapPar.rej_nrod = this.gridFORMS.SelectedRows[0].Cells["rej_numer"].Value.ToString();
				RapPar.rej_nrdo = this.gridFORMS.SelectedRows[this.gridFORMS.SelectedRows.Count - 1].Cells["rej_numer"].Value.ToString();
				RapPar.rej_docs = this.KartotekaSelectedCells(this.gridFORMS, "for_id");
			}
			RapPar.raptytul = "Kartoteka dokumentów";
			RapPar.karnazwa = this.Name;
			// Unlike WydrukDokument, this reads SelectedNode without a null check, so a tree node
			// must be selected.
			RapPar.kartreepath = this.akt_treemenu.SelectedNode.FullPath;
			RapPar.karkomenda = this.adapter.SelectCommand.CommandText;
			RapPar.karokno = this;
			RapPar.rapfiltr = FunSys.ComboFiltrOpis(this.cmbfiltr.Text, this.cmbznak.Text, this.txtfiltr.Text);
			FunSys.ZasobnikWydrukOtworz(this.pan_panel, this.pan_wczytaj, this, opcja_from, RapPar, false);
			this.pan_panel.Visible = true;
		}

		#endregion
		#region WczytajOtworz
		private void WczytajOtworz()
		{
		}

		#endregion
		#region zdarzenia controlek związanych z dokumentem
		/// <summary>
		/// Runs only when blok_start is false. The three steps go in this order so UstawDokument
		/// sees the document combo as UstawDokumenty left it.
		/// </summary>
		private void cmbrejestr_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (!blok_start)
			{
				this.RejestrUstaw();
				this.UstawDokumenty();
				this.UstawDokument();
			}
		}
		private void cmbdokument_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (!blok_start)
			{
				this.UstawDokument();
			}
		}

		/// <summary>
		/// Applies the document type chosen in cmbdokument. With no usable selection, the symbol
		/// becomes "?DOK" and dys_id becomes 0. When akt_poprawa is false, it also generates a new
		/// register number and reloads the fields, decisions and routing for the chosen type.
		/// </summary>
		private void UstawDokument()
		{
			Cursor.Current = Cursors.WaitCursor;
			if (cmbdokument.SelectedValue == null)
			{
				ParRej.dok_symbol = "?DOK";
				ParDok.dys_id = 0;
			}
			else if (cmbdokument.SelectedValue.ToString() == "DMSForms.CmbItmNumVal")
			{
				ParRej.dok_symbol = "?DOK";
				ParDok.dys_id = 0;
			}
			else
			{
				CmbItmNumVal dok = (CmbItmNumVal)cmbdokument.SelectedItem;
				ParDok.dok_id = System.Convert.ToInt32(dok.Value);
				// dys_id is set to the same value as dok_id.
				ParDok.dys_id = ParDok.dok_id;
				ParRej.dok_symbol = dok.Value2;
				this.Update();
			}
			this.labDyspozycja.Text = "Dyspozycja przekazania";
			// The flag is cleared first and set again below only by the pre-registration check, so
			// in akt_poprawa mode it stays false.
			this.ParDok.wstepna_rejestracja = false;
			if (!this.akt_poprawa)
			{
				// The number is built from the register, the date and the document symbols.
				// dok_order goes by ref, so the call can update it.
				this.txtrej_numer.Text = FunProg.DokNumerRejNowy(this.ParDok.rej_id, this.txtrej_data.Value, this.ParRej.rej_symbol, this.ParRej.dok_symbol, ParBaza.UserKomSymbol, ParBaza.UserSymbol, this.ParDok.dys_id, this.ParRej.num_szablon, this.ParRej.num_zerowanie, ref this.ParDok.dok_order);
				// With num_auto on, the document number copies the register number; otherwise it
				// is left empty for manual entry.
				if (this.ParRej.num_auto)
				{
					this.txtdok_numer.Text = this.txtrej_numer.Text;
				}
				else
				{
					this.txtdok_numer.Text = "";
				}
				// Both sides are wrapped as ",list," and ",id,", so a document id matches only a
				// whole comma-separated entry. Example: list "3,12" becomes ",3,12," and contains
				// ",12," and ",3," but not ",2,".
				if (ParBaza.UserDosWstepnaRejestracja == "wszystkie" | ("," + ParBaza.UserDosWstepnaRejestracja + ",").IndexOf("," + this.ParDok.dok_id.ToString() + ",") >= 0)
				{
					this.labDyspozycja.Text = "Dyspozycja przekazania (wstępna rejestracja)";
					this.ParDok.wstepna_rejestracja = true;
				}
				// The reloads run in this order: recipients, fields, decisions, then the routing
				// grid. All use the dok_id just chosen.
				this.UstawDo(this.ParDok.for_id, this.ParDok.dok_obieg, ParDok.dok_id, ParBaza.UserDoUser, ParBaza.UserDoUserBezAkceptacji, true);
				this.DokumentPolaOdczyt(0, this.ParDok.dok_id, this.ParDok.dok_obieg, true);
				this.DokumentDecyzjeOdczyt(this.ParDok.dok_id, 0);
				this.DokumentObiegOdczyt(this.ParDok.for_id, this.ParDok.dok_id, true);
				this.Update();
			}
			Cursor.Current = Cursors.Default;
		}
		#endregion


		#region DokumentObiegOdczyt - odczyt obiegu
		/// <summary>
		/// Fills gridObieg. With par_forid 0, it reads the planned steps of the document type, with
		/// lp 0 and obieg_lp -1. Otherwise it reads the document's recorded routing, skipping
		/// user_grupa_id -6 and below. Rows are ordered by data_ma, with missing dates taken as the
		/// current date, then by etap_lp. It also sets ParDok.dok_obieg_max to the lp of the last
		/// row before the first "stop" handover.
		/// </summary>
		private void DokumentObiegOdczyt(long par_forid, int par_dokid, bool par_clear)
		{
			string cSql;
			int lp = 0;
			int lp_obieg = 0;
			int lp_etap = 0;
            int intUserIdObieg = 0;
            int intUserGrupaId = 0;
			int intUserId = 0;
			int intUserIdDo = 0;
			if (par_forid == 0)
			{	// nowy
				cSql = "SELECT 0 as lp, -1 as obieg_lp, s.etap_lp, s.user_id, s.user_grupa_id, COALESCE(g.nazwa,'') + ' / ' + u.nazwa as user_obieg, null as user_id_ma, "+
					" COALESCE(g.nazwa,'') + ' / ' + u.nazwa as user_ma, null data_ma, null user_id_do, '' as user_do, null, przekazanie FROM slo_dokumenty_obieg as s LEFT JOIN db_users as u ON s.user_id = u.user_id "+
                    " LEFT JOIN db_users_grupy AS g ON u.grupa_id = g.grupa_id "+
                    " WHERE s.dok_id = " + par_dokid.ToString() + " ORDER BY s.etap_lp ";
				// The lp counter starts at 1 for the planned steps and at 0 for recorded routing.
				lp = 1;
			}
			else
			{	// nie nowy
				cSql = "SELECT o.lp, o.obieg_lp, o.etap_lp, o.user_id, o.user_grupa_id, COALESCE(g.nazwa,'') + ' / ' + u.nazwa as user_obieg,o.user_id_ma, "+
					" COALESCE(gm.nazwa,'') + ' / ' + um.nazwa as user_ma, o.data_ma, o.user_id_do, "+
						"COALESCE(gd.nazwa,'') + ' / ' + ud.nazwa as user_do, o.data_do, przekazanie "+
					"FROM for_dokumenty_obieg as o "+
					"LEFT JOIN db_users as u ON o.user_id = u.user_id "+
					"LEFT JOIN db_users as um ON o.user_id_ma = um.user_id "+
                    "LEFT JOIN db_users as ud ON o.user_id_do = ud.user_id "+
                    "LEFT JOIN db_users_grupy AS g ON u.grupa_id = g.grupa_id "+
					"LEFT JOIN db_users_grupy AS gm ON um.grupa_id = gm.grupa_id "+
					"LEFT JOIN db_users_grupy AS gd ON ud.grupa_id = gd.grupa_id "+
					"WHERE o.for_id = " + par_forid.ToString() + " And o.user_grupa_id > -6 ORDER BY ISNULL(o.data_ma, GETDATE()), etap_lp ";
			}
			Boolean obieg_ok = true;
			// Reset on every call, including the recursive call below, so the final value comes
			// from the last pass.
			ParDok.dok_obieg_max = 0;
			int iTable = 0;
			if (par_clear)
			{
				this.gridObieg.Rows.Clear();
			}
			System.Data.OleDb.OleDbDataReader cFORMSfor = FunBaza.ExecuteReader(cSql);
			if (cFORMSfor != null)
			{
				while (cFORMSfor.Read())
				{
					int lp2 = FunBaza.ToIntNull(cFORMSfor["lp"], 0);
					// An lp of -1 marks pre-registration. For an existing document, any other lp
					// clears the flag, so the last row read decides. The planned-steps query
					// always returns lp 0 and leaves the flag unchanged.
					if (lp2 == -1)
					{
                        ParDok.wstepna_rejestracja = true;
                    }
                    else if (par_forid > 0)
                    {
                        ParDok.wstepna_rejestracja = false;
                    }
                    // A missing obieg_lp or etap_lp becomes -1 and shows as a blank cell.
                    lp_obieg = FunBaza.ToIntNull(cFORMSfor["obieg_lp"], -1);
					lp_etap = FunBaza.ToIntNull(cFORMSfor["etap_lp"], -1);
					string strLpObieg = "";
					if (lp_obieg >= 0)
					{
						strLpObieg = lp_obieg.ToString();
					}
					string strLpEtap = "";
					if (lp_etap >= 0)
					{
						strLpEtap = lp_etap.ToString();
					}
					intUserId = FunBaza.ToIntNull(cFORMSfor["user_id"], 0);
                    intUserGrupaId = FunBaza.ToIntNull(cFORMSfor["user_grupa_id"], 0);
					intUserIdObieg = FunBaza.ToIntNull(cFORMSfor["user_id_ma"], 0);
					intUserIdDo = FunBaza.ToIntNull(cFORMSfor["user_id_do"], 0);
					string strUserObieg = cFORMSfor["user_ma"].ToString();
					strUserObieg = strUserObieg == null ? "" : strUserObieg;
					// Rows with obieg_lp -1, which includes every planned-step row, show the
					// assigned user_obieg instead of the user who handled the step.
					if (lp_obieg == -1)
					{	// za to odpowiada dokument i jego etapy
						strUserObieg = cFORMSfor["user_obieg"].ToString() == null ? "" : cFORMSfor["user_obieg"].ToString();
					}
					// Without a user, user_grupa_id picks the label. 0 gives "...". -1 to -5 look
					// up the issuer, superiors or controller of ParDok.user_id_wpr. Any other
					// value, including values below -5 from the planned-steps query, is treated as
					// a group id.
					if (intUserId == 0)
					{
						if (intUserGrupaId == 0)
						{	// bez frazy
							strUserObieg = "...";
						}
						else if (intUserGrupaId == -1)
						{
							strUserObieg = "[Wystawca dokumentu]";
							cSql = "SELECT COALESCE(g.nazwa,'') + ' / ' +  u.nazwa as user_nazwa FROM db_users AS u LEFT JOIN db_users_grupy AS g ON u.grupa_id = g.grupa_id "+
								" WHERE u.user_id = " + ParDok.user_id_wpr.ToString();
							strUserObieg = (FunBaza.ExecuteSelectStr(cSql, "(brak wystawcy)") ?? "");
                        }
						else if (intUserGrupaId == -2)
						{
							strUserObieg = "[Bezpośredni przełożony]";
							cSql = "SELECT COALESCE(g.nazwa,'') + ' / ' +  un.nazwa as user_nazwa FROM db_users AS u LEFT JOIN db_users AS un ON u.user_id_nad = un.user_id "+
                                "LEFT JOIN db_users_grupy AS g ON un.grupa_id = g.grupa_id "+
            					"WHERE u.user_id = " + ParDok.user_id_wpr.ToString();
							strUserObieg = FunBaza.ExecuteSelectStr(cSql, "(brak bezp.przełożonego)");
							// An empty lookup result is replaced by the same placeholder text.
							// Rows whose text starts with "(brak" are greyed further down.
							if (strUserObieg == "")
							{
								strUserObieg = "(brak bezp.przełożonego)";
							}
						}
						else if (intUserGrupaId == -3)
						{
							strUserObieg = "[Kontroler]";
							cSql = "SELECT COALESCE(g.nazwa,'') + ' / ' +  un.nazwa as user_nazwa FROM db_users AS u LEFT JOIN db_users AS un ON u.user_id_kon = un.user_id "+
                                "LEFT JOIN db_users_grupy AS g ON un.grupa_id = g.grupa_id "+
                                "WHERE u.user_id = " + ParDok.user_id_wpr.ToString();
                            strUserObieg = FunBaza.ExecuteSelectStr(cSql, "(brak kontrolera)");
							if (strUserObieg == "")
							{
								strUserObieg = "(brak kontrolera)";
							}
						}
						else if (intUserGrupaId == -4)
						{
							strUserObieg = "[Bezpośredni przełożony 2]";
							cSql = "SELECT COALESCE(g.nazwa,'') + ' / ' +  un.nazwa as user_nazwa FROM db_users AS u LEFT JOIN db_users AS un ON u.user_id_nad2 = un.user_id "+
                                "LEFT JOIN db_users_grupy AS g ON un.grupa_id = g.grupa_id "+
                                "WHERE u.user_id = " + ParDok.user_id_wpr.ToString();
							strUserObieg = FunBaza.ExecuteSelectStr(cSql, "(brak bezp.przełożonego 2)");
							if (strUserObieg == "")
							{
								strUserObieg = "(brak bezp.przełożonego 2)";
							}
						}
						else if (intUserGrupaId == -5)
						{
							strUserObieg = "[Bezpośredni przełożony 3]";
							cSql = "SELECT COALESCE(g.nazwa,'') + ' / ' +  un.nazwa as user_nazwa FROM db_users AS u LEFT JOIN db_users AS un ON u.user_id_nad3 = un.user_id "+
                                "LEFT JOIN db_users_grupy AS g ON un.grupa_id = g.grupa_id "+
                                "WHERE u.user_id = " + ParDok.user_id_wpr.ToString();
							strUserObieg = FunBaza.ExecuteSelectStr(cSql, "(brak bezp.przełożonego 3)");
							if (strUserObieg == "")
							{
								strUserObieg = "(brak bezp.przełożonego 3)";
							}
						}
						else
						{	// z grupą
							strUserObieg = "[Grupa]";
							strUserObieg = FunBaza.ExecuteSelectStr("SELECT nazwa FROM db_users_grupy WHERE grupa_id = " + intUserGrupaId.ToString(), "(brak przypisania do grupy)");
							strUserObieg += " /...";
						}
					}
					string strDataObieg = "";
					if (cFORMSfor["data_ma"].ToString().Length > 0)
					{
						strDataObieg = cFORMSfor["data_ma"].ToString();
					}
					string strUserObiegDo = cFORMSfor["user_do"].ToString();
					string strDataObiegDo = "";
					// The arrow is "--> " when the handover went to the row's own user_id, and "
					// -> " otherwise. Its date is shown only when a target name exists.
					if (strUserObiegDo.Length > 0)
					{
						if (intUserId == intUserIdDo)
							strUserObiegDo = "--> " + strUserObiegDo;
						else
							strUserObiegDo = " -> " + strUserObiegDo;

						strDataObiegDo = cFORMSfor["data_do"].ToString();
					}
					object[] obieg_wiersz = { strLpObieg, strLpEtap, strUserObieg, strDataObieg };
					gridObieg.Rows.Add(obieg_wiersz);
					gridObieg.Rows[gridObieg.Rows.Count - 1].Cells["colObiegMa"].Value = strUserObieg;
					// iTable counts main records from 1. Every detail row gets iTable as
					// wiersz_obieg, so a record and its detail rows share shading. For example,
					// record 2 and all its detail rows are WhiteSmoke, while record 3 stays white.
					iTable++;
					if (iTable % 2 == 0)
					{
						gridObieg.Rows[gridObieg.Rows.Count - 1].Cells[0].Style.BackColor = Color.WhiteSmoke;
						gridObieg.Rows[gridObieg.Rows.Count - 1].Cells[1].Style.BackColor = Color.WhiteSmoke;
						gridObieg.Rows[gridObieg.Rows.Count - 1].Cells[2].Style.BackColor = Color.WhiteSmoke;
						gridObieg.Rows[gridObieg.Rows.Count - 1].Cells[3].Style.BackColor = Color.WhiteSmoke;
					}
					gridObieg.AutoResizeRow(gridObieg.Rows.Count - 1, DataGridViewAutoSizeRowMode.AllCellsExceptHeader);
					// Both operands are evaluated because & is used. The on-behalf row appears
					// only for obieg_lp 0 when PoleWImieniu is on.
					if (lp_obieg == 0 & ParBaza.PoleWImieniu)
					{	// odrysowanie w imieniu
						this.DokumentObiegOdczytWImieniu(par_forid, par_dokid, lp_obieg, lp_etap, iTable);
					}
					if (par_forid > 0)
					{	// istniejący dokument - wstępna rejestracja
						this.DokumentObiegOdczytWstepnaRejestracja(par_forid, par_dokid, lp_obieg, lp_etap, iTable);
					}
					// edycja i decyzje oraz uwagi
					this.DokumentObiegOdczytEdycja(par_forid, par_dokid, lp_obieg, lp_etap, iTable);
					this.DokumentObiegOdczytDecyzje(par_forid, par_dokid, lp_obieg, lp_etap, iTable);
					this.DokumentObiegOdczytUwagi(par_forid, par_dokid, lp_obieg, lp_etap, iTable);
					if (intUserIdDo > 0)
					{	// wiersz nowego
						object[] obieg_wiersz2 = { "", "", strUserObiegDo, strDataObiegDo };
						gridObieg.Rows.Add(obieg_wiersz2);
						gridObieg.Rows[gridObieg.Rows.Count - 1].Cells["colObiegMa"].Value = strUserObiegDo;
						gridObieg.AutoResizeRow(gridObieg.Rows.Count - 1, DataGridViewAutoSizeRowMode.AllCellsExceptHeader);
						if (iTable % 2 == 0)
						{
							gridObieg.Rows[gridObieg.Rows.Count - 1].Cells[0].Style.BackColor = Color.WhiteSmoke;
							gridObieg.Rows[gridObieg.Rows.Count - 1].Cells[1].Style.BackColor = Color.WhiteSmoke;
							gridObieg.Rows[gridObieg.Rows.Count - 1].Cells[2].Style.BackColor = Color.WhiteSmoke;
							gridObieg.Rows[gridObieg.Rows.Count - 1].Cells[3].Style.BackColor = Color.WhiteSmoke;
						}
					}
					// The grey colour goes to whichever row was added last for this record.
					if (strUserObieg.IndexOf("(brak") == 0)
					{
						gridObieg.Rows[gridObieg.Rows.Count - 1].DefaultCellStyle.ForeColor = Color.Gray;
					}
					// Once any row has "stop", obieg_ok stays false. For example, planned steps
					// with lp 1, 2 and 3, where step 2 has "stop", leave dok_obieg_max at 1.
					if (cFORMSfor["przekazanie"].ToString() != "stop" & obieg_ok)
					{
						ParDok.dok_obieg_max = lp;
					}
					else
					{
						obieg_ok = false;
					}
					lp++;
				}
				cFORMSfor.Close();
				cFORMSfor.Dispose();
			}
			// For a new document on a cleared grid, a row is inserted at the top with the current
			// user, stage "0" and WhiteSmoke shading. For an existing document, the method calls
			// itself with par_forid 0 and par_clear false. That appends the planned steps under
			// the history, and it stops there because the par_forid 0 pass never calls itself
			// again.
			if (ParDok.wstepna_rejestracja)
			{
				if (par_forid == 0)
				{   // Nowy
					if (par_clear)
					{
						object[] varray_wstepna_reje = { "", "0", ParBaza.UserNazwa + " (wstępna rejestracja)", "" };
						gridObieg.Rows.Insert(0, varray_wstepna_reje);
						gridObieg.AutoResizeRow(0, DataGridViewAutoSizeRowMode.AllCellsExceptHeader);
						gridObieg.Rows[0].Cells[0].Style.BackColor = Color.WhiteSmoke;
						gridObieg.Rows[0].Cells[1].Style.BackColor = Color.WhiteSmoke;
						gridObieg.Rows[0].Cells[2].Style.BackColor = Color.WhiteSmoke;
						gridObieg.Rows[0].Cells[3].Style.BackColor = Color.WhiteSmoke;
					}
				}
				else {
					this.DokumentObiegOdczyt(0, par_dokid, false);
				}
			}
		}
		#endregion
		#region DokumentObiegOdczytDecyzje - odczyt decyzji podejmowanych przez użytkowników

		/// <summary>
		/// Adds one row per decision stored for this for_id and obieg_lp, ordered by lp. The text
		/// "True" becomes "Tak" and "False" becomes "Nie"; any other text, including the empty text
		/// of a null value, is shown unchanged.
		/// </summary>
		private void DokumentObiegOdczytDecyzje(long par_forid, int par_dokid, int par_obieg, int par_etap, int wiersz_obieg)
		{
			string cSql = "SELECT lp, akceptacja, tak FROM for_dokumenty_decyzje as a WHERE for_id = " + par_forid.ToString() + " And obieg_lp = " + par_obieg.ToString() + " ORDER BY lp";
			System.Data.OleDb.OleDbDataReader cFORMSdecyzje = FunBaza.ExecuteReader(cSql);
			if (cFORMSdecyzje != null)
			{
				while (cFORMSdecyzje.Read())
				{
					string strLpObieg = par_obieg.ToString();
					string strLpEtap = "";
					if (par_etap >= 0)
					{
						strLpEtap = par_etap.ToString();
					}
					string strAkceptacja = cFORMSdecyzje["akceptacja"].ToString();
					string strTak = cFORMSdecyzje["tak"].ToString();
					if (strTak == "True")
						strTak = "Tak";
					if (strTak == "False")
						strTak = "Nie";
					object[] obieg_dec = { "", "", strAkceptacja, strTak };
					gridObieg.Rows.Add(obieg_dec);
					gridObieg.AutoResizeRow(gridObieg.Rows.Count - 1, DataGridViewAutoSizeRowMode.AllCellsExceptHeader);
					if (wiersz_obieg % 2 == 0)
					{
						gridObieg.Rows[gridObieg.Rows.Count - 1].Cells[0].Style.BackColor = Color.WhiteSmoke;
						gridObieg.Rows[gridObieg.Rows.Count - 1].Cells[1].Style.BackColor = Color.WhiteSmoke;
						gridObieg.Rows[gridObieg.Rows.Count - 1].Cells[2].Style.BackColor = Color.WhiteSmoke;
						gridObieg.Rows[gridObieg.Rows.Count - 1].Cells[3].Style.BackColor = Color.WhiteSmoke;
					}
				}
				cFORMSdecyzje.Close();
			}
		}
		#endregion
		#region DokumentObiegOdczytUwagi - odczyt uwag wpisywanych przez użytkowników

		/// <summary>
		/// Adds one row with the uwagi_ma text when it is not empty. The array has three values, so
		/// the fourth cell stays empty.
		/// </summary>
		private void DokumentObiegOdczytUwagi(long par_forid, int par_dokid, int par_obieg, int par_etap, int wiersz_obieg)
		{
			string cSql = "SELECT uwagi_ma FROM for_dokumenty_obieg WHERE for_id = " + par_forid.ToString() + " And obieg_lp = " + par_obieg.ToString() + " ORDER BY obieg_lp";
			string strUwagi = FunBaza.ExecuteSelectStr(cSql, "");
			if (strUwagi.Length > 0)
			{
				string strLpObieg = par_obieg.ToString();
				string strLpEtap = "";
				if (par_etap >= 0)
				{
					strLpEtap = par_etap.ToString();
				}
				object[] obieg_dec = { "", "", strUwagi };
				gridObieg.Rows.Add(obieg_dec);
				gridObieg.AutoResizeRow(gridObieg.Rows.Count - 1, DataGridViewAutoSizeRowMode.AllCellsExceptHeader);
				if (wiersz_obieg % 2 == 0)
				{
					gridObieg.Rows[gridObieg.Rows.Count - 1].Cells[0].Style.BackColor = Color.WhiteSmoke;
					gridObieg.Rows[gridObieg.Rows.Count - 1].Cells[1].Style.BackColor = Color.WhiteSmoke;
					gridObieg.Rows[gridObieg.Rows.Count - 1].Cells[2].Style.BackColor = Color.WhiteSmoke;
					gridObieg.Rows[gridObieg.Rows.Count - 1].Cells[3].Style.BackColor = Color.WhiteSmoke;
				}
			}
		}
		#endregion
		#region DokumentObiegOdczytEdycja - odczyt edycji wykonywanej przez użytkownika

		/// <summary>
		/// Adds the edit marker row when the edycja column reads true. It is also always added for
		/// obieg_lp 0, whatever the column holds.
		/// </summary>
		private void DokumentObiegOdczytEdycja(long par_forid, int par_dokid, int par_obieg, int par_etap, int wiersz_obieg)
		{
			string cSql = "SELECT edycja FROM for_dokumenty_obieg WHERE for_id = " + par_forid.ToString() + " And obieg_lp = " + par_obieg.ToString() + " ORDER BY obieg_lp";
			Boolean blEdycja = FunBaza.ExecuteSelectBool(cSql, false, false);
			if (blEdycja | par_obieg == 0) 
			{
				string strLpObieg = par_obieg.ToString();
				string strLpEtap = "";
				if (par_etap >= 0)
				{
					strLpEtap = par_etap.ToString();
				}
				object[] obieg_dec = { "", "", "- edycja treści dokumentu" };
				gridObieg.Rows.Add(obieg_dec);
				gridObieg.AutoResizeRow(gridObieg.Rows.Count - 1, DataGridViewAutoSizeRowMode.AllCellsExceptHeader);
				if (wiersz_obieg % 2 == 0)
				{
					gridObieg.Rows[gridObieg.Rows.Count - 1].Cells[0].Style.BackColor = Color.WhiteSmoke;
					gridObieg.Rows[gridObieg.Rows.Count - 1].Cells[1].Style.BackColor = Color.WhiteSmoke;
					gridObieg.Rows[gridObieg.Rows.Count - 1].Cells[2].Style.BackColor = Color.WhiteSmoke;
					gridObieg.Rows[gridObieg.Rows.Count - 1].Cells[3].Style.BackColor = Color.WhiteSmoke;
				}
			}
		}
		#endregion
		#region DokumentObiegOdczytWstepnaRejestracja - odczyt wstepnej rejestracji

		/// <summary>
		/// Adds the pre-registration marker only while ParDok.wstepna_rejestracja is set and the
		/// row's obieg_lp is -1.
		/// </summary>
		private void DokumentObiegOdczytWstepnaRejestracja(long par_forid, int par_dokid, int par_obieg, int par_etap, int wiersz_obieg)
		{
			if (ParDok.wstepna_rejestracja & par_obieg == -1)
			{
				string strLpObieg = par_obieg.ToString();
				string strLpEtap = "";
				if (par_etap >= 0)
				{
					strLpEtap = par_etap.ToString();
				}
				// wiersz obiegu
				object[] varray = { "", "", "- wstępna rejestracja dokumentu" };
				gridObieg.Rows.Add(varray);
				gridObieg.AutoResizeRow(gridObieg.Rows.Count - 1, DataGridViewAutoSizeRowMode.AllCellsExceptHeader);
				if (wiersz_obieg % 2 == 0)
				{
					gridObieg.Rows[gridObieg.Rows.Count - 1].Cells[0].Style.BackColor = Color.WhiteSmoke;
					gridObieg.Rows[gridObieg.Rows.Count - 1].Cells[1].Style.BackColor = Color.WhiteSmoke;
					gridObieg.Rows[gridObieg.Rows.Count - 1].Cells[2].Style.BackColor = Color.WhiteSmoke;
					gridObieg.Rows[gridObieg.Rows.Count - 1].Cells[3].Style.BackColor = Color.WhiteSmoke;
				}
			}
		}
		#endregion
		#region DokumentObiegOdczytWImieniu - odczyt wpis w imieniu

		/// <summary>
		/// Only the obieg_lp 0 row is checked. The return value of ExecuteSelectInt2 is stored as
		/// iUserIdWImieniu and its ref argument as iUserIdWpisu. A row appears only when both are
		/// positive and differ, and it shows the name of iUserIdWpisu, or "???" when the name is
		/// not found.
		/// </summary>
		private void DokumentObiegOdczytWImieniu(long par_forid, int par_dokid, int par_obieg, int par_etap, int wiersz_obieg)
		{
			if (par_obieg == 0)
			{
				string cSql = "SELECT user_id_wim, user_id_wpr FROM for_dokumenty WHERE for_id = " + par_forid.ToString();
				int iUserIdWpisu = 0;
				int iUserIdWImieniu = FunBaza.ExecuteSelectInt2(cSql, 0, 0, ref iUserIdWpisu);
				if (iUserIdWImieniu > 0 & iUserIdWpisu > 0 & iUserIdWImieniu != iUserIdWpisu)
				{
					string strUserNaImie = FunBaza.ExecuteSelectStr("SELECT nazwa FROM db_users WHERE user_id = " + iUserIdWpisu, "???");
					object[] obieg_wiersz = { "", "", "- w imieniu: " + strUserNaImie };
					gridObieg.Rows.Add(obieg_wiersz);
					gridObieg.AutoResizeRow(gridObieg.Rows.Count - 1, DataGridViewAutoSizeRowMode.AllCellsExceptHeader);
					if (wiersz_obieg % 2 == 0)
					{
						gridObieg.Rows[gridObieg.Rows.Count - 1].Cells[0].Style.BackColor = Color.WhiteSmoke;
						gridObieg.Rows[gridObieg.Rows.Count - 1].Cells[1].Style.BackColor = Color.WhiteSmoke;
						gridObieg.Rows[gridObieg.Rows.Count - 1].Cells[2].Style.BackColor = Color.WhiteSmoke;
						gridObieg.Rows[gridObieg.Rows.Count - 1].Cells[3].Style.BackColor = Color.WhiteSmoke;
					}
				}
			}
		}
		#endregion

		#region DokumentSzablonDrukOdczyt - odczyt szablonu druku dla danego dokumentu
		/// <summary>
		/// Pobranie szablonu do druku HTML <para></para>
		/// for_id > 0, czyta dla jednego dokumentu <para></para>
		/// for_id == 0, czyta dla dokmentu o id dok_id
		/// </summary>
		private string DokumentSzablonDrukOdczyt(long par_forid, int par_dokid, bool par_dekod)
		{
			// The type's template is the default, but any par_forid above 0 replaces the query
			// with the document's own dok_szablon. With par_dekod set, the stored text goes
			// through StringDecompress before it is returned.
			string cSql = "SELECT szab_html FROM slo_dokumenty WHERE dok_id = " + par_dokid.ToString();
			if (par_forid > 0)
			{
				cSql = "SELECT dok_szablon FROM for_dokumenty WHERE for_id = " + par_forid.ToString();
			}
			string cszablon = FunBaza.ExecuteSelectStr(cSql, "");
			if (par_dekod)
			{
				cszablon = FunSys.StringDecompress(cszablon);
			}
			return cszablon;
		}

		#endregion

	}
}
