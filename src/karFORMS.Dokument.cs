/*
 * Runs the document panel of the form: it clears it for a new document, loads an existing
 * for_dokumenty record, fills the register, document-type, sender and recipient combo boxes, and
 * hosts the contractor and representative subforms. A new document runs DokumentAllClear, then
 * RejestryPopulate, RejestrUstaw, UstawDokumenty and UstawDokument, in that order. Editing runs
 * DokumentAllWczytaj, which chooses edit or preview mode from the document's holder, circulation
 * stage and recipient. State is shared through ParDok, ParRej, ParBaza and ParProg and the fields
 * blok_start and akt_poprawa. butZastosuj.Enabled doubles as the unsaved-changes flag that
 * DokumentMoznaZamknac checks before any new, edit or close action.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;

using System.Management;
using System.Windows.Forms.VisualStyles;

using PdfSharp.Drawing;
using PdfSharp.Pdf;

/// <summary>
/// Okno programu dla formularza
/// </summary>
namespace DMSForms {
	public partial class karFORMS : Form {
		/// <summary>
		/// Użytkownicy którzy zastępują grupę
		/// </summary>
		private string ZastepstwaDlaGrupy(int par_grupa) {
			// Returns the urlop_user_do values of every user in the group who has a substitute
			// flagged and whose leave covers today, joined by commas: rows 5 and 9 give "5,9", and
			// no rows give "".
			string value
				= "";
			// The leave start is compared with the server's GETDATE(), but the end with the
			// client's date at midnight in ISO "s" form, so a leave ending today still matches.
			string sqltxt
				= "SELECT urlop_user_do FROM db_users WHERE grupa_id = " + par_grupa.ToString() + " And urlop_user_tak = 1 And urlop_od <= GetDATE() And urlop_do >= '" + DateTime.Now.Date.ToString("s") + "'";
			OleDbDataReader dane
				= FunBaza.ExecuteReader(sqltxt);
			while (dane.Read()) {
				value += dane["urlop_user_do"].ToString() + ",";
			}
			dane.Close(); dane.Dispose();

			// Removes the trailing comma added after each value; only done when at least one row
			// was read.
			if (value.Length>0) {
				value = value.Substring(0, value.Length-1);
			}
			return value;
		}

		/// <summary>
		/// Szuka następnego użytkownika akceptującego
		/// </summary>
		private int NastepnyUserTak(string komenda, int par_usernad, int par_userkon, int par_usernad2, int par_usernad3, ref int user_tak, ref int grupa_tak) {
			// Takes the first row of komenda, skipping rows with user_id 0 whose group is a
			// placeholder -2..-5 while the matching par_usernad, par_userkon, par_usernad2 or
			// par_usernad3 is 0. The first row not skipped fills user_tak and grupa_tak. Example:
			// rows (0,-2), (0,-3), (7,3) with par_usernad 0 and par_userkon 5 skip the first, stop
			// at the second and return 0 with grupa_tak -3. With no rows, or all rows skipped,
			// user_tak is returned unchanged.
			bool linia = true;
			int par_grupaid = 0;
			OleDbDataReader linie = FunBaza.ExecuteReader(komenda);
			if (linie.Read()) {
				int par_userid = (int)linie["user_id"];
				par_grupaid = FunBaza.ToIntNull(linie["user_grupa_id"], 0);

				while (
						par_userid == 0 & (
							(par_grupaid == -2 & par_usernad == 0)
							| (par_grupaid == -3 & par_userkon == 0)
							| (par_grupaid == -4 & par_usernad2 == 0)
							| (par_grupaid == -5 & par_usernad3 == 0)
						)
					) {
					if (!linie.Read()) {
						linia = false;
						break;
					}
					par_grupaid = FunBaza.ToIntNull(linie["user_grupa_id"], 0);
					par_userid = (int)linie["user_id"];
				}
			} else {
				linia = false;
			}
			if (linia) {
				// The reader still sits on the row where the loop stopped, so these reads take
				// that row.
				user_tak = (int)linie["user_id"];
				grupa_tak = FunBaza.ToIntNull(linie["user_grupa_id"], 0);
			}
			linie.Close(); linie.Dispose();
			return user_tak;
		}


		private void CmbdoSetText(string par_text) {
			// Selects each item in turn, so the selection really changes on every pass; it stops
			// at the first item whose text starts with par_text. With no match the last item stays
			// selected, and an empty par_text matches the first item.
			for (int x = 0; x<cmbdo.Items.Count; x = x+1) {
				cmbdo.SelectedIndex = x;
				string nazwa = cmbdo.Text;
				if (nazwa.IndexOf(par_text)==0) { cmbdo.SelectedIndex = x; break; }
			}
		}


		/// <summary>
		/// Builds the user filter for cmbod, and par_user_ustaw is the user to preselect and keep
		/// in the list.
		/// </summary>
		private void UstawOd(string par_user_od, string par_user_ustaw) {
			string sqlwhr = "";
			// An empty list restricts cmbod to the current user only.
			if (par_user_od=="") {
				sqlwhr = " WHERE u.user_id = " + ParBaza.UserID.ToString() + " ";
			} else if (par_user_od == "" | par_user_od == "wszystkie") {
				// This branch is reached only for "wszystkie", since an empty value is taken by
				// the first branch. The access suffix "u" limits the list to the current user and
				// "o" to the given list; without either, sqlwhr stays empty and all users are
				// listed.
				if (FunSys.JestDostep(ParDok.rej_id.ToString()+"u", ParBaza.UserWlasDokRejestry)) {
					//Tylko własne dokumenty
					sqlwhr = " WHERE u.user_id = " + ParBaza.UserID.ToString() + " ";
					if (par_user_ustaw.Length>0) {
						// Both sides are wrapped in commas so that "1" is not found inside "12";
						// with UserID 12 and par_user_ustaw "1", user 1 is added.
						if (("," + ParBaza.UserID.ToString() + ",").IndexOf("," + par_user_ustaw + ",")<0) {
							sqlwhr += " Or u.user_id = " + par_user_ustaw + " ";
						}
					}

				} else if (FunSys.JestDostep(ParDok.rej_id.ToString()+"o", ParBaza.UserWlasDokRejestry)) {
					//Tegoż samego przedstawiciela
					sqlwhr = " WHERE u.user_id IN (" + par_user_od + ") ";
					if (par_user_ustaw.Length > 0 & ("," + par_user_od + ",").IndexOf(par_user_ustaw)<0) {
						sqlwhr = " WHERE u.user_id IN (" + par_user_od + "," + par_user_ustaw + ") ";
					}
				}
			} else if (!(par_user_od == "" | par_user_od == "wszystkie")) {
				// An explicit list is extended with the current user and, if missing, the
				// preselected one: od "3,4", UserID 12 and ustaw "7" give IN (3,4,12,7).
				sqlwhr = " WHERE u.user_id IN (" + par_user_od + "," + ParBaza.UserID.ToString() + ") ";
				if (par_user_ustaw.Length > 0) {
					if (("," + par_user_od + "," + ParBaza.UserID.ToString() + ",").IndexOf("," + par_user_ustaw +",")<0) {
						sqlwhr = " WHERE u.user_id IN (" + par_user_od + "," + ParBaza.UserID.ToString() + "," + par_user_ustaw + ") ";
					}
				}
			}
			// The LEFT JOIN keeps users without a group, and COALESCE turns their label into " /
			// name"; rows are ordered by group, then by name.
			string sqltxt
				= "SELECT u.user_id, COALESCE(g.nazwa,'') + ' / ' +  u.nazwa "
				+ "FROM db_users AS u LEFT JOIN db_users_grupy AS g ON u.grupa_id = g.grupa_id "
				+ sqlwhr + "ORDER BY g.nazwa, u.nazwa";
			FunBaza.ComboBoxPopulate(cmbod, sqltxt, "", "");
			if (par_user_ustaw.Length>0) {
				FunBaza.ComboBoxSetValue(cmbod, par_user_ustaw);
			}
		}


		/// <summary>
		/// Załaduj dokumenty dla danej kartoteki
		/// </summary>
		private void UstawDokumenty() {
			// The document-type combo is emptied when no register is selected, or when the
			// selected value's text is the CmbItmNumVal type name.
			if (cmbrejestr.SelectedValue == null) {
				cmbdokument.DataSource = null;
				cmbdokument.Items.Clear();
			} else {
				if (cmbrejestr.SelectedValue.ToString()=="DMSForms.CmbItmNumVal") {
					cmbdokument.DataSource = null;
					cmbdokument.Items.Clear();
				} else {

					// for_rejestry.dokumenty holds a comma list of dok_id values that is placed
					// straight into the IN clause.
					string rej_dok = "SELECT dokumenty FROM for_rejestry WHERE rej_id = " + cmbrejestr.SelectedValue.ToString();
					string idlisty = FunBaza.ExecuteSelectStr(rej_dok, "");
					// A positive ParRej.dok_id replaces the register's list with that single
					// document type.
					if (ParRej.dok_id>0) {
						idlisty = ParRej.dok_id.ToString();
					}
					if (idlisty.Length > 0) {
						string sqltxt
							= "SELECT dok_id, nazwa, symbol FROM slo_dokumenty "
							+ "WHERE dok_id IN (" + idlisty + ") ORDER BY nazwa";
						// blok_start is held true while cmbdokument is refilled.
						blok_start = true;
						FunBaza.ComboBoxPopulate(cmbdokument, sqltxt, "", "-1");
						blok_start = false;
					} else {
						cmbdokument.DataSource = null;
						cmbdokument.Items.Clear();
					}
				}
			}
		}

		private void RejestryPopulate() {
			string sqltxt = "";
			string sqlwhr = "";

			// Chooses the register list by ParRej mode. In mode "p" or group mode "u" the user's
			// entry rights apply: an empty rights string yields no rows through rej_id = -1, and
			// "wszystkie" drops the filter entirely, blocked registers included.
			if (ParRej.rej_rodzaj == "p" | ParRej.grupa_rodzaj == "u") {
				if (ParBaza.UserWproRejestry == "") {
					sqlwhr = " WHERE rej_id = -1";
				} else {
					if (ParBaza.UserWproRejestry != "wszystkie") { sqlwhr = " WHERE blokada = 0 And rej_id IN (" + ParBaza.UserWproRejestry + ")"; }
				}
				sqltxt = "SELECT rej_id, nazwa FROM for_rejestry " + sqlwhr + " ORDER BY nazwa";
				FunBaza.ComboBoxPopulate(cmbrejestr, sqltxt, "", "-1");
			} else if (ParRej.rej_rodzaj == "g") {
				// In group mode an empty rights string means no restriction, unlike the branch
				// above, and only unblocked registers of ParRej.grupa_id are listed.
				if (!(ParBaza.UserWproRejestry == "" | ParBaza.UserWproRejestry == "wszystkie")) {
					sqlwhr = " And rej_id IN (" + ParBaza.UserWproRejestry + ") ";
				}
				sqltxt = "SELECT rej_id, nazwa FROM for_rejestry WHERE blokada = 0 And grupa_id = " + ParRej.grupa_id.ToString() + sqlwhr + "  ORDER BY nazwa";
				FunBaza.ComboBoxPopulate(cmbrejestr, sqltxt, "", "-1");
			} else {
				// Any other mode shows just the fixed ParRej.rej_id and selects it.
				sqltxt = "SELECT rej_id, nazwa FROM for_rejestry WHERE blokada = 0 And rej_id = " + ParRej.rej_id.ToString() + " ORDER BY nazwa";
				FunBaza.ComboBoxPopulate(cmbrejestr, sqltxt, "", "-1");
				FunBaza.ComboBoxSetValue(cmbrejestr, ParRej.rej_id.ToString());
			}
		}


		private void RejestrUstaw() {
			// The "?REJ" and "?DOK" placeholders remain if no register row is found; the number
			// below is built with dok_symbol still set to "?DOK".
			ParRej.rej_symbol = "?REJ";
			ParRej.dok_symbol = "?DOK";

			// rej_id becomes 0 when nothing real is selected, and the SELECT then usually finds no
			// row.
			if (cmbrejestr.SelectedValue == null) {
				ParDok.rej_id = 0;
			} else {
				if (cmbrejestr.SelectedValue.ToString()=="DMSForms.CmbItmNumVal") {
					ParDok.rej_id = 0;
				} else {
					ParDok.rej_id = Convert.ToInt32(cmbrejestr.SelectedValue.ToString());
				}
			}

			string sqltxt = "SELECT * FROM for_rejestry WHERE rej_id = " + ParDok.rej_id.ToString();
			OleDbDataReader rejestry = FunBaza.ExecuteReader(sqltxt);
			if (rejestry.Read()) {
				ParRej.rej_symbol = rejestry["symbol"].ToString();
				ParRej.num_szablon = rejestry["numer_szablon"].ToString();
				ParRej.num_zerowanie = rejestry["numer_zerowanie"].ToString();
				// NULL flags are read as false.
				ParRej.num_edycja = (!Convert.IsDBNull(rejestry["numer_edycja"])) && Convert.ToBoolean(rejestry["numer_edycja"]);
				ParRej.num_auto = (!Convert.IsDBNull(rejestry["numer_auto"])) && Convert.ToBoolean(rejestry["numer_auto"]);
			}
			rejestry.Close();

			// Only registers that allow number editing let the user type the register number.
			if (ParRej.num_edycja) {
				txtrej_numer.ReadOnly = false;
				txtrej_numer.TabStop = true;
			} else {
				txtrej_numer.ReadOnly = true;
				txtrej_numer.TabStop = false;
			}
			// The new register number is derived from the register, the registration date, the
			// symbols, the template and the reset rule, and ParDok.dok_order is written back
			// through ref.
			txtrej_numer.Text = FunProg.DokNumerRejNowy(
				ParDok.rej_id,
				txtrej_data.Value,
				ParRej.rej_symbol, ParRej.dok_symbol,
				ParBaza.UserKomSymbol, ParBaza.UserSymbol, ParDok.dys_id,
				ParRej.num_szablon, ParRej.num_zerowanie,
				ref ParDok.dok_order);

			// An automatic number copies the register number into the document number and locks
			// it.
			if (ParRej.num_auto) {
				txtdok_numer.ReadOnly = true;
				txtdok_numer.TabStop = false;
				txtdok_numer.Text = txtrej_numer.Text;
			} else {
				txtdok_numer.ReadOnly = false;
				txtdok_numer.TabStop = true;
			}
		}

		/// <summary>
		/// Czyści obiekt dokumentu dla poczator
		/// </summary>
		private bool DokumentAllClear() {
			// Resets ParDok to a new, uncirculated document entered by the current user and
			// returns true in every case.
			ParDok.for_id = 0;
			ParDok.dok_obieg = 0;
			ParDok.dok_obieg_max = 0;
			ParDok.dok_order	= "";
			ParDok.dok_wersja = 0;
			ParDok.mod_zrodla = false;

			ParDok.user_id_wpr = ParBaza.UserID;

			ParDok.user_tak = 0;
			ParDok.user_nie = 0;
			ParDok.grupa_tak = 0;
			ParDok.grupa_nie = 0;

			ParDok.wstepna_rejestracja = false;

			// The form Tag "nowy" marks a new document, against "poprawa" set when a record is
			// loaded.
			this.Tag = "nowy";
			gridPola.Tag = "";
			akt_poprawa = false;

			txtrej_data.Value = DateTime.Today;
			// With RejDataSerwer the date comes from the server (local time if the query yields
			// nothing), and the date picker is disabled further down.
			if (ParBaza.RejDataSerwer) {
				txtrej_data.Value = FunBaza.ExecuteSelectDate("SELECT GETDATE()", DateTime.Now);
			}
			txtdok_numer.Text = "";
			txtdok_data.Value = DateTime.Today;
			txtuser_ma.Text = ParBaza.UserNazwaGrupa;
			txtuser_wpr.Text = ParBaza.UserNazwaGrupa;

			cmbrejestr.Enabled = true;
			txtrej_data.Enabled = !ParBaza.RejDataSerwer;
			cmbdokument.Enabled = true;
			txtdok_data.Enabled = true;
			cmbod.Enabled = true;
			cmbdo.Enabled = true;
			butZapisz.Enabled = true;

			pboxPodglad.Image = null;
			pboxPodglad.Tag = "";
			txtSkanNazwa.Text = "";
			lstPliki.Clear();

			if (ParBaza.PoleWImieniu) {
				labOtrzymany.Text = "Wystawiony w imieniu";
			} else {
				labOtrzymany.Text = "Otrzymany od";
			}
			tabDokument.Text = "Nowy dokument";

			//Parametry do ustawieniana user_od
			UstawOd(ParBaza.UserOdUser, ParBaza.UserID.ToString());

			gridObieg.Rows.Clear();

			txtrej_numer.Text = "";
			txtdok_numer.Text = "";
			// A disabled butZastosuj means no unsaved changes, so DokumentMoznaZamknac will not
			// prompt.
			butZastosuj.Enabled = false;
			return true;
		}



		/// <summary>
		/// Ukryj karę dokumentu
		/// </summary>
		public void ZamknijDokument() {
			splitFORMS.Enabled = true;
			toolDokument.Visible = true;
			// Gives the document panel szer_dokument pixels from the right edge of the form.
			splitFORMS.SplitterDistance = this.Width - szer_dokument;
			this.Update();
		}

		/// <summary>
		/// Zamknij panel dodatkowy
		/// </summary>
		/// <param name="opcja">Znajdz,wydruk</param>
		public void ZamknijPanel(string opcja, string zrodlo) {
			// "znajdz" collapses the side panel and shows the list toolbar again.
			if (opcja == "znajdz") {
				splitFORMS.Panel2Collapsed = true;
				toolKartoteka.Visible = true;
			}

			if (opcja == "wydruk") {
				// A print panel closed from the document reopens the document panel at its default
				// width.
				if (zrodlo == "dokument") {
					toolKartoteka.Visible = false;
					splitFORMS.Panel2Collapsed = false;
					splitFORMS.SplitterDistance = this.Width - szer_dokument;
					this.Update();
				} else {
					toolDokument.Visible = true;
					toolKartoteka.Visible = true;
				}
			}
			this.Update();
		}

		private void BlokujDokument(bool par_blok) {
			// Blocking disables the tree menu and disables and collapses the left panel; false
			// restores them.
			akt_treemenu.Enabled = !par_blok;
			splitFORMS.Panel1.Enabled = !par_blok;
			splitFORMS.Panel1Collapsed = par_blok;
		}


		private void mnuFORMSNowy_Click(object sender, EventArgs e) {
			butKarNowy_Click(sender, e);
		}

		/// <summary>
		/// Nowy dokument
		/// </summary>
		private void butKarNowy_Click(object sender, EventArgs e) {
			// Unsaved changes are settled first; a Cancel in that prompt aborts the new document.
			if (!DokumentMoznaZamknac()) { return; }
			Cursor.Current = Cursors.WaitCursor;
			PanelZamknij("wydruk");
			this.Update();
			tabFORMS.SelectedIndex = 0;
			DokumentAllClear();
			panSkaner.Visible = true;

			butDokWydruk.Enabled = false;

			// The order matters: registers are listed, the selected register sets the number
			// fields, then its document types are listed and applied, all with blok_start held
			// true.
			blok_start = true;
			RejestryPopulate();
			RejestrUstaw(); UstawDokumenty();
			UstawDokument();
			blok_start = false;
			blok_podglad = false;
			UstawDokumentWidok();

			toolKartoteka.Visible = false;
			splitFORMS.Panel2Collapsed = false;
			tabDok.SelectedIndex = 0;
			splitFORMS.Update();
			this.Update();

			cmbod.Enabled = true;
			// When "in the name of" mode is on, the sender handler is run once by hand so that
			// dependent fields follow the preselected sender.
			if (ParBaza.PoleWImieniu) {
				cmbod_SelectedIndexChanged(sender, e);
			}
			butZapisz.Text = "Zapisz";
			butZastosuj.Enabled = false;
			Cursor.Current = Cursors.Default;
		}

		private void PanelZamknij(string opcja) {
			// Closes the first hosted subform whose Tag equals opcja. The break is needed because
			// disposing a control removes it from pan_panel.Controls during the foreach. Every
			// child with a Tag is cast to Form.
			if (pan_panel.Controls.Count > 0) {
				foreach (Control zalwyb in pan_panel.Controls) {
					if (zalwyb.Tag!=null) {
						if (zalwyb.Tag.ToString() == opcja) {
							Form zalakt = (Form)zalwyb;
							zalakt.Close();
							zalakt.Dispose();
							pan_panel.Tag = "";
							break;
						}
					}
				}
			}
			// The panel is hidden whether or not anything was closed.
			pan_panel.Visible = false;
		}

		private void UstawDokumentWidok() {
			// Applies the user's saved layout; a value of 0 or less means not saved.
			lstPliki.View = ParProg.DokListaWidok;
			pboxPodglad.SizeMode = ParProg.DokListaZoom;

			if (ParProg.DokListaWysokosc > 0) { splitZalaczniki.SplitterDistance = ParProg.DokListaWysokosc; }
			if (ParProg.DokOknoSzerokosc > 0) {
				splitFORMS.SplitterDistance = ParProg.DokOknoSzerokosc;
			} else {
				// The fallback is applied only when positive, because a non-positive
				// SplitterDistance is rejected.
				if (this.Width - szer_dokument > 0) { splitFORMS.SplitterDistance = this.Width - szer_dokument; }
			}

			if (ParProg.DokOknoSzerKolPola > 0) {
				gridPola.Columns["colParNazwa"].Width = ParProg.DokOknoSzerKolPola;
			}
		}

		/// <summary>
		/// Open the toogle of the document
		/// </summary>
		private void gridFORMS_CellDoubleClick(object sender, DataGridViewCellEventArgs e) {
			butKarEdycja_Click(sender, e);
		}

		private void mnuFORMSPodglad_Click(object sender, EventArgs e) {
			butKarPodglad_Click(sender, e);
		}

		private void butKarPodglad_Click(object sender, EventArgs e) {
			butKarEdycja_Click(sender, e);
		}

		private void mnuFORMSEdycja_Click(object sender, EventArgs e) {
			butKarEdycja_Click(sender, e);
		}

		private void butKarEdycja_Click(object sender, EventArgs e) {
			if (!DokumentMoznaZamknac()) { return; }
			PanelZamknij("wydruk");
			this.Update();
			// Requires a selected row, since SelectedRows[0] fails otherwise; the for_id cell must
			// hold a long.
			long forid = (long)gridFORMS.SelectedRows[0].Cells["for_id"].Value;
			DokumentAllWczytaj(forid);
			UstawDokumentWidok();
			toolKartoteka.Visible = false;
			splitFORMS.Panel2Collapsed = false;
			tabDok.SelectedIndex = 0;
			splitFORMS.Update();
			this.Update();
		}

		/// <summary>
		/// Loads a stored document and chooses the mode: the holder (user_id_ma) edits when the
		/// stage allows it and no recipient is set; otherwise the panel is a read-only preview.
		/// Returns false if the record is gone.
		/// </summary>
		private bool DokumentAllWczytaj(long par_forid) {
			Cursor.Current = Cursors.WaitCursor;
			// Register, register number, registration date and document type are fixed for a
			// stored document.
			cmbrejestr.Enabled = false;
			txtrej_numer.Enabled = false;
			txtrej_data.Enabled = false;
			cmbdokument.Enabled = false;
			butDokWydruk.Enabled = true;
			string sqltxt = "SELECT * FROM for_dokumenty WHERE for_id = " + par_forid.ToString();
			OleDbDataReader dokumenty = FunBaza.ExecuteReader(sqltxt);

			// A null reader takes the recovery path at the end: it clears the panel, refreshes the
			// list and warns the user.
			if (dokumenty!=null) { 
				if (dokumenty.Read()) {
					butZapisz.Text = "Zapisz";
					this.Tag = "poprawa";
					akt_poprawa = true;

					ParDok.for_id = par_forid;
					ParDok.rej_id = (int)dokumenty["rej_id"];
					ParDok.dok_id = (int)dokumenty["dok_id"];
					ParDok.dok_order	= dokumenty["rej_order"].ToString();

					ParDok.user_id_wpr = (int)dokumenty["user_id_wpr"];
					int dok_user_od = (int)dokumenty["user_id_od"];
					ParDok.user_id_ma = (int)dokumenty["user_id_ma"];
					// A NULL recipient becomes 0, meaning the document has not been sent on.
					ParDok.user_id_do = (Convert.IsDBNull(dokumenty["user_id_do"]) ? 0 : Convert.ToInt32(dokumenty["user_id_do"]));

					ParDok.dok_obieg = (Convert.IsDBNull(dokumenty["dok_obieg"]) ? 0 : Convert.ToInt32(dokumenty["dok_obieg"]));
					ParDok.dok_wersja = (Convert.IsDBNull(dokumenty["dok_wersja"]) ? 0 : Convert.ToInt32(dokumenty["dok_wersja"]));

					blok_start = true;
					txtrej_data.Value = (DateTime)dokumenty["rej_data"];
					txtrej_numer.Text = dokumenty["rej_numer"].ToString();
					txtdok_numer.Text = dokumenty["dok_numer"].ToString();
					txtdok_data.Value = (DateTime)dokumenty["dok_data"];
					string dok_wim = dokumenty["user_id_wim"].ToString();
					// The reader is closed here, before the combo refills and lookups below issue
					// their own queries.
					dokumenty.Close();

					// The "in the name of" label is shown only at circulation stage 0.
					if (ParBaza.PoleWImieniu & ParDok.dok_obieg==0) {
						labOtrzymany.Text = "Wystawiony w imieniu";
					} else {
						labOtrzymany.Text = "Otrzymany od";
					}
	
					//Uzupełnij combo rejestry i dokumenty
					sqltxt = "SELECT rej_id, nazwa FROM for_rejestry WHERE rej_id = " + ParDok.rej_id.ToString();
					// Both combos hold just the stored register and document type, so neither can
					// be changed.
					FunBaza.ComboBoxPopulate(cmbrejestr, sqltxt, "", "-1");
					FunBaza.ComboBoxSetValue(cmbrejestr, ParDok.rej_id.ToString());

					sqltxt = "SELECT dok_id, nazwa, symbol FROM slo_dokumenty WHERE dok_id = " + ParDok.dok_id.ToString();
					FunBaza.ComboBoxPopulate(cmbdokument, sqltxt, "", "-1");
					FunBaza.ComboBoxSetValue(cmbdokument, ParDok.dok_id.ToString());

					//Przetworz symbole i kontrolki, ale rejestr i dokument już wybrany
					UstawDokument();

					Cursor.Current = Cursors.WaitCursor;
					bool doczytaj = false;
					// Edit rights are decided only for the holder: stage 0 is always editable;
					// later stages read the edycja flag of the matching for_dokumenty_obieg row,
					// defaulting to false.
					if (ParDok.user_id_ma == ParBaza.UserID) {
						if (ParDok.dok_obieg == 0) {
							ParDok.dok_edycja = true;
						} else {
							ParDok.dok_edycja = FunBaza.ExecuteSelectBool("SELECT edycja FROM for_dokumenty_obieg "
								+ "WHERE for_id = " + ParDok.for_id.ToString() + " And obieg_lp = " + ParDok.dok_obieg, false, false);
						}

						// Edit mode also needs user_id_do to be 0, so a document already sent on
						// opens as a preview.
						if ((ParDok.dok_edycja) & (ParDok.user_id_do == 0) ) {
							doczytaj = true;
							tabDokument.Text = "Edycja dokumentu";
							UstawOd(ParBaza.UserOdUser, ParBaza.UserID.ToString());
							// The number is read-only when either ParRej.num_edycja as currently
							// held or the register's numer_auto is set.
							txtdok_numer.ReadOnly = ParRej.num_edycja | FunBaza.ExecuteSelectBool("SELECT numer_auto FROM for_rejestry WHERE rej_id = " + ParDok.rej_id.ToString(), false, false);

							if (ParDok.dok_obieg == 0) {
								cmbod.Enabled = true;
								// A stored "in the name of" user is preselected; when empty, the
								// current user is used.
								if (dok_wim.Length==0) {
									dok_wim = ParBaza.UserID.ToString();
								}
								UstawOd(ParBaza.UserOdUser, dok_wim);
							}

							// With more than one field row, focus moves to the last row.
							if (gridPola.Rows.Count > 1) {
								gridPola.CurrentCell = gridPola[0, gridPola.Rows.Count - 1];
							}
						} else {
							doczytaj = false;
							tabDokument.Text = "Podgląd dokumentu";
							// In preview the sender list holds only the stored sender.
							UstawOd(dok_user_od.ToString(), dok_user_od.ToString());
							txtdok_numer.ReadOnly = true;
							cmbod.Enabled = false;
						}
					}
					// The sender handler is run by hand with a null sender so that dependent
					// fields follow the loaded value.
					cmbod_SelectedIndexChanged(null, EventArgs.Empty);

					if (ParDok.user_id_ma == ParBaza.UserID) {
						blok_start = false;
						// The holder gets the full recipient list with the stored recipient
						// preselected; blok_start is lowered before it is filled.
						UstawDo(ParDok.for_id, ParDok.dok_obieg, ParDok.dok_id, ParBaza.UserDoUser, ParBaza.UserDoUserBezAkceptacji, false);
						FunBaza.ComboBoxSetValue(cmbdo, ParDok.user_id_do.ToString());

						cmbdo.Enabled = true;
						butZapisz.Enabled = true;
						panSkaner.Visible = true;
					} else {
						tabDokument.Text = "Podgląd dokumentu";
						// Anyone other than the holder sees one-entry sender and recipient combos
						// (the recipient prefixed with "--> "), with "(brak dyspozycji)" and "0"
						// also passed to ComboBoxPopulate, and all saving disabled.
						sqltxt
							= "SELECT u.user_id, COALESCE(g.nazwa,'') + ' / ' +  u.nazwa as unazwa, g.nazwa as gnazwa, 0 as kolejnosc "
							+ "FROM db_users AS u LEFT JOIN db_users_grupy AS g ON u.grupa_id = g.grupa_id WHERE u.user_id = " + dok_user_od.ToString();
						FunBaza.ComboBoxPopulate(cmbod, sqltxt, "(brak dyspozycji)", "0");
						FunBaza.ComboBoxSetValue(cmbod, dok_user_od.ToString());

						string atxt = "--> ";
						sqltxt
							= "SELECT u.user_id, '" + atxt + "' + COALESCE(g.nazwa,'') + ' / ' +  u.nazwa as unazwa, g.nazwa as gnazwa, 0 as kolejnosc "
							+ "FROM db_users AS u LEFT JOIN db_users_grupy AS g ON u.grupa_id = g.grupa_id WHERE u.user_id = " + ParDok.user_id_do.ToString();
						FunBaza.ComboBoxPopulate(cmbdo, sqltxt, "(brak dyspozycji)", "0");
						FunBaza.ComboBoxSetValue(cmbdo, ParDok.user_id_do.ToString());

						txtdok_numer.ReadOnly = true;
						cmbod.Enabled = false;
						cmbdo.Enabled = false;
						butZapisz.Enabled = false;
						panSkaner.Visible = false;
					}

					// Makes sure the recipient combo shows something when the stored value was not
					// found.
					if (cmbdo.SelectedIndex<0) 	{
						cmbdo.SelectedIndex = 0;
					}
					// Fields, decisions, circulation history and attached files are loaded after
					// the combos; doczytaj tells the field loader whether the document is being
					// edited.
					DokumentPolaOdczyt(ParDok.for_id, ParDok.dok_id, ParDok.dok_obieg, doczytaj);
					DokumentDecyzjeOdczyt(ParDok.dok_id, ParDok.for_id);

					DokumentObiegOdczyt(ParDok.for_id, ParDok.dok_id, true);
					DokumentPlikiOdczyt(ParDok.for_id, ParDok.dok_obieg);
					
					// The document date is editable only in edit mode.
					txtdok_data.Enabled = doczytaj;
					sqltxt = "SELECT COALESCE(g.nazwa,'') + ' / ' +  u.nazwa FROM db_users AS u LEFT JOIN db_users_grupy AS g ON u.grupa_id = g.grupa_id WHERE u.user_id = " + ParDok.user_id_wpr.ToString();
					txtuser_wpr.Text = FunBaza.ExecuteSelectStr(sqltxt, "");
					sqltxt = "SELECT COALESCE(g.nazwa,'') + ' / ' +  u.nazwa FROM db_users AS u LEFT JOIN db_users_grupy AS g ON u.grupa_id = g.grupa_id WHERE u.user_id = " + ParDok.user_id_ma.ToString();
					txtuser_ma.Text = FunBaza.ExecuteSelectStr(sqltxt, "");

					blok_start = false;
					butZastosuj.Enabled = false;

					// The addressed recipient gets an accept button ("Przyjmuję") even in preview,
					// with the recipient combo locked.
					if (ParDok.user_id_do==ParBaza.UserID) {
						butZapisz.Text = "Przyjmuję";
						butZapisz.Enabled = true;
						cmbdo.Enabled = false;
					} else {
						butZapisz.Text = "Zapisz";
					}
					Cursor.Current = Cursors.Default;
					return true;
				} else {
					// A missing row closes the reader and returns false without any message.
					Cursor.Current = Cursors.Default;
					dokumenty.Close();
					dokumenty.Dispose();
					return false;
				}
			} else { 
				// Recovery path: the panel is reset to a new document and the list is refreshed
				// after the warning.
				FunSys.LockWindowUpdate(IntPtr.Zero);
				DokumentAllClear();
				RejestryPopulate();
				Cursor.Current = Cursors.Default;
				DialogResult value
					= MessageBox.Show(this, "Brak aktualnego rekordu. Kartoteka zostanie automatycznie odświeżona.", "Błąd wczytywania danych",
						MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				KartotekaOdswiez(0, false);
				this.Tag = "";
				return false;
			}
		}


		private void butDokZamknij_Click(object sender, EventArgs e) {
			// Focus moves to butAnuluj before the unsaved-changes check.
			butAnuluj.Focus();
			if (!DokumentMoznaZamknac()) { return; }
			butAnuluj_Click(sender, e);
		}

		private void butAnuluj_Click(object sender, EventArgs e) {
			// Hides whichever overlay panel (pan_panel or pan_wczytaj) is open and unblocks the
			// list, then always collapses the document panel and clears the unsaved flag.
			if (pan_panel.Visible) {
				pan_panel.Visible = false;
				splitFORMS.Enabled = true;
				toolDokument.Visible = true;
				BlokujDokument(false);
			}
			if (pan_wczytaj.Visible) {
				pan_wczytaj.Visible = false;
				splitFORMS.Enabled = true;
				toolDokument.Visible = true;
				BlokujDokument(false);
			}
			toolKartoteka.Visible = true;
			splitFORMS.Panel2Collapsed = true;

			butZastosuj.Enabled = false;
			this.Update();
		}

		/// <summary>
		/// Czy można niszczyć obiekt
		/// </summary>
		public bool DokumentMoznaZamknac() {
			// Returns false only when the user cancels, or answers Yes and DokumentAllZapisz
			// fails; in both cases butZastosuj is re-enabled so the changes stay pending. No
			// discards them.
			if (butZastosuj.Enabled) {
				// The flag is cleared before the dialog and restored only on the paths that keep
				// the changes pending.
				butZastosuj.Enabled = false;
				DialogResult value
					= MessageBox.Show(this, "Dokument: " + ParRej.dok_symbol + " Nr " + txtdok_numer.Text + " został zmieniony. Zapisać zmiany?", "Zapis dokumentu",
					MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
				if (value == DialogResult.Cancel) {
					butZastosuj.Enabled = true;
					return false;
				} else if (value == DialogResult.Yes) {
					tabDokument.Refresh(); tabDokument.Update();
					if (!DokumentAllZapisz(false)) { butZastosuj.Enabled = true; return false; }
				}
				butZastosuj.Enabled = false;
				tabDokument.Refresh(); tabDokument.Update();
				butZastosuj.Enabled = false;
			}
			return true;
		}

		/// <summary>
		/// Niszczy obiekt dokumentu
		/// </summary>
		public void DokumentZamknij() {
			// Clearing the flag first means the close never prompts; butAnuluj_Click ignores its
			// null arguments.
			butZastosuj.Enabled = false;

			butAnuluj_Click(null, null);
		}

		private void butDokKontrahent_Click(object sender, EventArgs e) {
			KontrahentOtworz(0);
		}

		/// <summary>
		/// Otwiera kontrahenta
		/// </summary>
		/// <param name="konid">gdy 0 - otwiera nowy rekord</param>
		private void KontrahentOtworz(int konid) {
			// karSWKON is hosted as a borderless child form filling pan_wczytaj; TopLevel must be
			// false before a Form can be added to a control collection. konid 0 opens a new
			// contractor record.
			splitFORMS.Panel1Collapsed = true;
			toolDokument.Visible = false;
			pan_wczytaj.Width = 600;
			pan_wczytaj.Visible = true;
			Cursor.Current = Cursors.WaitCursor;
			pan_wczytaj.Tag = "nazwa";		//Wyszukaj kontrahenta paska nazwy

			// The subform receives both panels and this form.
			Form panele = new karSWKON(pan_wczytaj, pan_panel, this, konid);
			panele.TopLevel = false;
			panele.FormBorderStyle = FormBorderStyle.None;
			panele.AutoScroll = true;
			panele.Width = pan_wczytaj.Width;
			panele.Dock = DockStyle.Fill;
			pan_wczytaj.Controls.Add(panele);
			panele.Update(); pan_wczytaj.Update();
			panele.Show();
			// Brings the newest child, the form just added, above any earlier ones.
			pan_wczytaj.Controls[pan_wczytaj.Controls.Count - 1].BringToFront();
			pan_wczytaj.Focus();
			this.Update();
			Cursor.Current = Cursors.Default;
		}


		/// <summary>
		/// Wyszukuje w bazie kontrahenta o danym id i zmienia pole slownika
		/// </summary>
		public bool DokumentWpiszKontrahenta(int par_idkon) {
			// For a positive id, fills every field whose colParLista template contains a
			// contractor placeholder: "@SłownikKontrahentNazwa, NIP @SłownikKontrahentNIP" becomes
			// the name, then ", NIP " and the number. The address is postal code, town and street
			// joined by spaces. It returns true for any positive id, even when no contractor row
			// exists.
			if (par_idkon>0) {
				string sqltxt = "SELECT * FROM slo_kontrahenci WHERE kon_id = " + par_idkon.ToString();
				OleDbDataReader kon = FunBaza.ExecuteReader(sqltxt);
				kon.Read();
				if ((kon!=null) & kon.HasRows) {
					foreach (DataGridViewRow pole in gridPola.Rows) {
						string lista = "";
						if (pole.Cells["colParLista"].Value!=null) {
							if (pole.Cells["colParLista"].Value.ToString().IndexOf("@SłownikKontrahent") >= 0) {
								lista = pole.Cells["colParLista"].Value.ToString();
								lista = lista.Replace("@SłownikKontrahentNazwa", kon["nazwa"].ToString());
								lista = lista.Replace("@SłownikKontrahentAdres", kon["kodpocz"].ToString() + " " + kon["miejscowosc"].ToString() + " " + kon["ulica"].ToString());
								lista = lista.Replace("@SłownikKontrahentNIP", kon["nip"].ToString());
								lista = lista.Replace("@SłownikKontrahentKontakt", kon["telefon"].ToString() + " " + kon["email"].ToString());
								lista = lista.Replace("@SłownikKontrahentTelefon", kon["telefon"].ToString());
								lista = lista.Replace("@SłownikKontrahentEmail", kon["email"].ToString());
								lista = lista.Replace("@SłownikKontrahentWww", kon["www"].ToString());
								pole.Cells["colParWartosc"].Value = lista;
							}
						}
					}
				}
				kon.Close(); kon.Dispose();
				return true;
			}
			return false;
		}

		/// <summary>
		/// Wyszukuje w bazie przedstawiciela o danym id i zmienia pole slownika
		/// </summary>
		public bool DokumentWpiszPrzedstawiciela(int par_idprz) {
			// Same substitution for representatives, but the id is passed as a "?" query parameter
			// instead of being concatenated.
			if (par_idprz>0) {
				OleDbDataReader prz = FunBaza.ExecuteReader("SELECT * FROM slo_przedstawiciele WHERE przed_id = ?", par_idprz);
				prz.Read();
				if ((prz!=null) & prz.HasRows) {
					foreach (DataGridViewRow pole in gridPola.Rows) {
						string lista = "";
						if (pole.Cells["colParLista"].Value!=null) {
							if (pole.Cells["colParLista"].Value.ToString().IndexOf("@SłownikPrzedstawiciel") >= 0) {
								lista = pole.Cells["colParLista"].Value.ToString();
								lista = lista.Replace("@SłownikPrzedstawicielNazwa", prz["nazwa"].ToString());
								lista = lista.Replace("@SłownikPrzedstawicielMiejsce", prz["miejsce"].ToString());
								lista = lista.Replace("@SłownikPrzedstawicielKontakt", prz["telefon"].ToString() + " " + prz["email"].ToString());
								lista = lista.Replace("@SłownikPrzedstawicielTelefon", prz["telefon"].ToString());
								lista = lista.Replace("@SłownikPrzedstawicielEmail", prz["email"].ToString());
								lista = lista.Replace("@SłownikPrzedstawicielWww", prz["www"].ToString());
								pole.Cells["colParWartosc"].Value = lista;
							}
						}
					}
				}
				prz.Close(); prz.Dispose();
				return true;
			}
			return false;
		}

		private void butDokPrzedstawiciel_Click(object sender, EventArgs e) {
			PrzedstawicielOtworz(0);
		}

		/// <summary>
		/// Otwiera przedstawiciela nowy lub istniejący
		/// </summary>
		/// <param name="przedid">gdy 0 - otwiera nowy rekord</param>
		private void PrzedstawicielOtworz(int przedid) {
			// Hosts karSWPRZ in pan_wczytaj the same way as the contractor subform; przedid 0
			// opens a new record.
			splitFORMS.Panel1Collapsed = true;
			toolDokument.Visible = false;
			pan_wczytaj.Width = 600;
			pan_wczytaj.Visible = true;
			Cursor.Current = Cursors.WaitCursor;
			pan_wczytaj.Tag = "nazwa";		//Wyszukaj przedstawiciela paska nazwy

			Form panele = new karSWPRZ(pan_wczytaj, pan_panel, this, przedid);
			panele.TopLevel = false;
			panele.FormBorderStyle = FormBorderStyle.None;
			panele.AutoScroll = true;
			panele.Width = pan_wczytaj.Width;
			panele.Dock = DockStyle.Fill;
			pan_wczytaj.Controls.Add(panele);
			panele.Update(); pan_wczytaj.Update();
			panele.Show();
			pan_wczytaj.Controls[pan_wczytaj.Controls.Count - 1].BringToFront();
			pan_wczytaj.Focus();
			this.Update();
			Cursor.Current = Cursors.Default;
		}

		private void mnuFORMSWydrukDok_Click(object sender, EventArgs e) {
			// Printing a document needs a selected row in the list.
			if (gridFORMS.SelectedRows.Count > 0) {
				WydrukDokument("kartoteka");
			}
		}

		private void butKarDrukuj_Click(object sender, EventArgs e) {
			WydrukKartoteka("kartoteka");
		}

		private void butDokWydruk_Click(object sender, EventArgs e) {
			// Without a selected row the print button closes the document instead, after the
			// unsaved-changes check.
			if (gridFORMS.SelectedRows.Count > 0) {
				WydrukDokument("dokument");
			} else {
				butDokZamknij_Click(sender, e);
			}
		}

	}
}
