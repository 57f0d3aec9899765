/*
 * Runs one WinForms window that edits a study plan's header fields and three lists (disciplines,
 * practices, final attestation), which are kept in the shared typed DataSet dataSetUchebPlan and
 * saved to or read from an XML file whose root is uchplan. Six combo boxes form a cascade. Each
 * SelectionChangeCommitted handler refills or shows the next box and hides all later ones, so code
 * that sets selections itself (FileOpen, LoadDataToUI) must set each index and call that box's
 * handler before it moves to the next box. The three import commands parse outside plan XML
 * formats into SortedLists and pass them to LoadDataToUI. The field curXMLfileName is shared
 * state: an empty or generated bare name makes the next save ask for a path, and a rooted path is
 * saved in place; its name without extension also names the export subfolder that btnEllips_Click
 * copies PDFs into.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections;
using System.Drawing;
using System.Data;

namespace UchPlanToXML {
    public partial class Form1 : Form {

        /// <summary>
        /// Small square around the point where the mouse was pressed in the disciplines grid. It is
        /// Rectangle.Empty when the press missed a row, and that keeps MouseMove from starting a
        /// drag.
        /// </summary>
        private Rectangle dragBoxFromMouseDown;
        /// <summary>
        /// Row hit by the last mouse press in the disciplines grid, or -1 for a header or blank
        /// area. DragDrop uses it as the source row; the drag data object is never read.
        /// </summary>
        private int rowIndexFromMouseDown;
        /// <summary>
        /// Target row found by hit-testing the drop point in DragDrop. It is -1 when the drop lands
        /// outside any row, and the move is then skipped.
        /// </summary>
        private int rowIndexOfItemUnderMouseToDrop;

        /// <summary>
        /// Empty after New, an import, or a failed open. It can hold a generated bare name from
        /// GenerateXMLfileName, or a rooted path from Open or a save dialog. SaveDataToXMLFile only
        /// skips its dialog when the value is a rooted path.
        /// </summary>
        private string curXMLfileName = "";

        /// <summary>
        /// One of six strings of the form dataGridView_&lt;grid&gt;_rp or _fos, set by the three
        /// CurrentCellChanged handlers and read by btnEllips_Click to choose the grid and the file
        /// suffix. It stays empty until a file-name cell is first selected, and it keeps its last
        /// value across tab switches.
        /// </summary>
        private string btnEllips_mode = "";

        /// <summary>
        /// The designer builds the controls and wires events here; the combo lists stay empty until
        /// Form1_Load fills them.
        /// </summary>
        public Form1() {
            InitializeComponent();
        }

        /// <summary>
        /// Start state: only the menu and the start hint are visible. Save and Save As are
        /// disabled, so SaveDataToXMLFile cannot run before New, Open or an import has unlocked the
        /// UI. Form1_Load calls it once after the fixed lists are filled.
        /// </summary>
        private void InitLockUI() {
            btnEllips.Visible = false;
            FileSaveToolStripMenuItem.Enabled = false;
            FileSaveAsToolStripMenuItem.Enabled = false;
            tabControl1.Visible = false;
            label_StartHelp.Visible = true;

            comboBox_uroven.Visible = false;
            comboBox_napravlenie.Visible = false;
            comboBox_profil.Visible = false;
            comboBox_programma.Visible = false;
            comboBox_formaobucheniya.Visible = false;
            comboBox_godnachalapodgotovki.Visible = false;

            label_uroven.Visible = false;
            label_napravlenie.Visible = false;
            label_profil.Visible = false;
            label_programma.Visible = false;
            label_formaobucheniya.Visible = false;
            label_godnachalapodgotovki.Visible = false;
        }
        /// <summary>
        /// Shows the tabs and enables saving, but leaves combo visibility to the caller. New shows
        /// only the level box, while Open and the imports run the cascade, which reveals each later
        /// box as its predecessor gets a real choice.
        /// </summary>
        private void InitUnlockUI() {
            FileSaveToolStripMenuItem.Enabled = true;
            FileSaveAsToolStripMenuItem.Enabled = true;
            tabControl1.Visible = true;
            label_StartHelp.Visible = false;
        }

        /// <summary>
        /// Clears rows from all three tables of the shared DataSet. The emptied curXMLfileName
        /// makes the first Save ask for a path. Combo items and selections are left as they were;
        /// only the level box and its label are made visible here.
        /// </summary>
        private void FileNewToolStripMenuItem_Click(object sender, EventArgs e) {
            curXMLfileName = "";
            dataSetUchebPlan.Clear();
            InitUnlockUI();
            comboBox_uroven.Visible = true;
            label_uroven.Visible = true;
        }

        /// <summary>
        /// Reads an XML file in this program's own uchplan format, the same layout
        /// SaveDataToXMLFile writes, back into the combos and the three tables.
        /// </summary>
        private void FileOpenToolStripMenuItem_Click(object sender, EventArgs e) {
            System.Windows.Forms.OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Filter = "xml files (*.xml)|*.xml|All files (*.*)|*.*";
            openFileDialog1.FilterIndex = 1;
            openFileDialog1.RestoreDirectory = true;

            if (openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
                try {
                    // Unlocks the editor before parsing, so a file that fails to load still leaves
                    // the tabs visible with whatever was filled before the exception.
                    FileSaveToolStripMenuItem.Enabled = true;
                    FileSaveAsToolStripMenuItem.Enabled = true;
                    tabControl1.Visible = true;
                    label_StartHelp.Visible = false;

                    // Stored before parsing so that a later Save writes back to the same path
                    // without a dialog. The catch below empties it again on failure.
                    curXMLfileName = openFileDialog1.FileName;
                    XDocument doc1 = XDocument.Load(curXMLfileName);

                    comboBox_uroven.Visible = true;
                    label_uroven.Visible = true;

                    // Every header element must exist. A missing element makes Element return
                    // null, the Value access throws, and the catch reports it. The level must be
                    // set first because its handler builds the list that the direction is looked
                    // up in.
                    string _uroven = doc1.Element("uchplan").Element("common").Element("uroven").Value;
                    comboBox_uroven.SelectedIndex = comboBox_uroven.FindStringExact(_uroven);
                    // Setting SelectedIndex from code does not raise SelectionChangeCommitted, so
                    // the handler is called directly to rebuild the next list. Null arguments are
                    // fine because the handlers never read sender or e. If FindStringExact
                    // returned -1, the handler's Items[-1] lookup throws, and the catch reports
                    // that.
                    comboBox_uroven_SelectionChangeCommitted(null, null);

                    string _napravlenie = doc1.Element("uchplan").Element("common").Element("napravlenie").Value;
                    comboBox_napravlenie.SelectedIndex = comboBox_napravlenie.FindStringExact(_napravlenie);
                    comboBox_napravlenie_SelectionChangeCommitted(null, null);

                    // Looked up in the profile list that the direction handler has just rebuilt,
                    // so the saved profile text must match one of the entries for the saved
                    // direction.
                    string _profil = doc1.Element("uchplan").Element("common").Element("profil").Value;
                    comboBox_profil.SelectedIndex = comboBox_profil.FindStringExact(_profil);
                    comboBox_profil_SelectionChangeCommitted(null, null);

                    // The programme list was built by the profile handler from the level alone, so
                    // this lookup depends on the level chosen above.
                    string _programma = doc1.Element("uchplan").Element("common").Element("programma").Value;
                    comboBox_programma.SelectedIndex = comboBox_programma.FindStringExact(_programma);
                    comboBox_programma_SelectionChangeCommitted(null, null);

                    string _formaobucheniya = doc1.Element("uchplan").Element("common").Element("formaobucheniya").Value;
                    comboBox_formaobucheniya.SelectedIndex = comboBox_formaobucheniya.FindStringExact(_formaobucheniya);
                    comboBox_formaobucheniya_SelectionChangeCommitted(null, null);

                    // The year list is fixed in Form1_Load. No handler call follows: the year
                    // handler only regenerates a name that is not rooted, and curXMLfileName is
                    // rooted at this point.
                    string _godnachalapodgotovki = doc1.Element("uchplan").Element("common").Element("godnachalapodgotovki").Value;
                    comboBox_godnachalapodgotovki.SelectedIndex = comboBox_godnachalapodgotovki.FindStringExact(_godnachalapodgotovki);

                    // Cleared before filling so that reopening replaces rows rather than
                    // appending. Each discipline element needs all four children; a missing one
                    // throws and aborts the rest of the load through the catch.
                    dataSetUchebPlan.DataTableDisciplines.Clear();
                    foreach (XElement _discipline in doc1.Element("uchplan").Elements("discipline")) {
                        // NewRow gives a detached row with the table's schema. The cast gives
                        // typed property access, and the row joins the table only at Rows.Add.
                        DataSetUchebPlan.DataTableDisciplinesRow row = (DataSetUchebPlan.DataTableDisciplinesRow)dataSetUchebPlan.DataTableDisciplines.NewRow();

                        row.id = _discipline.Element("id").Value;
                        row.name = _discipline.Element("name").Value;
                        row.rpfilename = _discipline.Element("rpfilename").Value;
                        row.fosfilename = _discipline.Element("fosfilename").Value;

                        dataSetUchebPlan.DataTableDisciplines.Rows.Add(row);
                    }

                    // Same pattern as for disciplines, reading the pract elements into
                    // DataTablePract.
                    dataSetUchebPlan.DataTablePract.Clear();
                    foreach (XElement _discipline in doc1.Element("uchplan").Elements("pract")) {
                        DataSetUchebPlan.DataTablePractRow row = (DataSetUchebPlan.DataTablePractRow)dataSetUchebPlan.DataTablePract.NewRow();

                        row.id = _discipline.Element("id").Value;
                        row.name = _discipline.Element("name").Value;
                        row.rpfilename = _discipline.Element("rpfilename").Value;
                        row.fosfilename = _discipline.Element("fosfilename").Value;

                        dataSetUchebPlan.DataTablePract.Rows.Add(row);
                    }

                    // Same pattern again, for the gia elements and DataTableGia.
                    dataSetUchebPlan.DataTableGia.Clear();
                    foreach (XElement _discipline in doc1.Element("uchplan").Elements("gia")) {
                        DataSetUchebPlan.DataTableGiaRow row = (DataSetUchebPlan.DataTableGiaRow)dataSetUchebPlan.DataTableGia.NewRow();

                        row.id = _discipline.Element("id").Value;
                        row.name = _discipline.Element("name").Value;
                        row.rpfilename = _discipline.Element("rpfilename").Value;
                        row.fosfilename = _discipline.Element("fosfilename").Value;

                        dataSetUchebPlan.DataTableGia.Rows.Add(row);
                    }
                } catch (Exception ex) {
                    // The path is forgotten so that the next save asks for a new one, even though
                    // the grids may already hold part of the file.
                    curXMLfileName = "";
                    MessageBox.Show("Error: Could not read file from disk. Original error: " + ex.Message);
                }
            }
        }

        /// <summary>
        /// Save and Save As both end in SaveDataToXMLFile. Save As differs only in setting
        /// curXMLfileName first.
        /// </summary>
        private void FileSaveToolStripMenuItem_Click(object sender, EventArgs e) {
            SaveDataToXMLFile();
        }

        /// <summary>
        /// Builds the whole XML document in memory from the six combos and the three tables, then
        /// writes it either to curXMLfileName or to a path chosen in a dialog.
        /// </summary>
        private void SaveDataToXMLFile() {
            // Stops before any SelectedIndex of -1 could be used as an Items index in the document
            // built below.
            if (!CommonSelected()) {
                MessageBox.Show("Необходимо заполнить общие сведения!", "Ошибка!");
                return;
            }

            // Each header element stores the displayed text of the selected item. FileOpen matches
            // it back with FindStringExact, so any change to the combo texts in the handlers makes
            // older files fail to reselect.
            XDocument doc = new XDocument(
                new XElement("uchplan",
                    new XElement("common",
                        new XElement("uroven", this.comboBox_uroven.Items[this.comboBox_uroven.SelectedIndex].ToString()),
                        new XElement("napravlenie", this.comboBox_napravlenie.Items[this.comboBox_napravlenie.SelectedIndex].ToString()),
                        new XElement("profil", this.comboBox_profil.Items[this.comboBox_profil.SelectedIndex].ToString()),
                        new XElement("programma", this.comboBox_programma.Items[this.comboBox_programma.SelectedIndex].ToString()),
                        new XElement("formaobucheniya", this.comboBox_formaobucheniya.Items[this.comboBox_formaobucheniya.SelectedIndex].ToString()),
                        new XElement("godnachalapodgotovki", this.comboBox_godnachalapodgotovki.Items[this.comboBox_godnachalapodgotovki.SelectedIndex].ToString())
                    )
                )
            );

            // Дисциплины
            foreach (DataSetUchebPlan.DataTableDisciplinesRow row in dataSetUchebPlan.DataTableDisciplines) {
                // Child order is id, name, rpfilename, fosfilename. FileOpen reads children by
                // name, so the order only matters to other readers of the file.
                XElement _id = new XElement("id", row.id);
                XElement _name = new XElement("name", row.name);
                XElement _rpfilename = new XElement("rpfilename", row.rpfilename);
                XElement _fosfilename = new XElement("fosfilename", row.fosfilename);

                XElement _discipline = new XElement("discipline");
                _discipline.Add(_id);
                _discipline.Add(_name);
                _discipline.Add(_rpfilename);
                _discipline.Add(_fosfilename);

                // Each discipline goes under the root after the common block. Practices and
                // attestation follow in the loops below, so all discipline elements come first,
                // then all pract, then all gia elements.
                doc.Root.Add(_discipline);
            }

            // Практики
            foreach (DataSetUchebPlan.DataTablePractRow row in dataSetUchebPlan.DataTablePract) {
                // Same four children as a discipline, wrapped in a pract element.
                XElement _id = new XElement("id", row.id);
                XElement _name = new XElement("name", row.name);
                XElement _rpfilename = new XElement("rpfilename", row.rpfilename);
                XElement _fosfilename = new XElement("fosfilename", row.fosfilename);

                XElement _pract = new XElement("pract");
                _pract.Add(_id);
                _pract.Add(_name);
                _pract.Add(_rpfilename);
                _pract.Add(_fosfilename);

                doc.Root.Add(_pract);
            }

            // Государственная итоговая аттестация
            foreach (DataSetUchebPlan.DataTableGiaRow row in dataSetUchebPlan.DataTableGia) {
                // Same four children again, wrapped in a gia element.
                XElement _id = new XElement("id", row.id);
                XElement _name = new XElement("name", row.name);
                XElement _rpfilename = new XElement("rpfilename", row.rpfilename);
                XElement _fosfilename = new XElement("fosfilename", row.fosfilename);

                XElement _gia = new XElement("gia");
                _gia.Add(_id);
                _gia.Add(_name);
                _gia.Add(_rpfilename);
                _gia.Add(_fosfilename);

                doc.Root.Add(_gia);
            }

            // Empty or generated names are not rooted, so they lead to a dialog that is pre-filled
            // with a fresh generated name. A rooted path from Open or Save As is written at once
            // without asking.
            if (!Path.IsPathRooted(curXMLfileName)) {
                curXMLfileName = GenerateXMLfileName();

                SaveFileDialog dlg = new SaveFileDialog();
                dlg.Filter = "Файл xml|*.xml";
                dlg.Title = "Сохранить файл";
                dlg.FileName = curXMLfileName;

                // On cancel, curXMLfileName keeps the generated bare name, so the next Save asks
                // again.
                if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
                    curXMLfileName = dlg.FileName;
                    // Guards the case where the dialog returns OK with an empty name; the user is
                    // told and nothing is written.
                    if (dlg.FileName != "")
                        doc.Save(dlg.FileName);
                    else
                        MessageBox.Show("Необходимо ввести имя файла!", "Ошибка!");
                }
            }
            else  doc.Save(curXMLfileName);
        }

        // В каждом поле "Общих сведений" выбран пункт списка
        private bool CommonSelected() {
            // True when all six combos have some item selected. Any index from 0 up counts, so a
            // placeholder entry at index 0 passes this check; only -1 fails.
            return comboBox_uroven.SelectedIndex >= 0 && comboBox_napravlenie.SelectedIndex >= 0 && comboBox_profil.SelectedIndex >= 0 &&
                comboBox_programma.SelectedIndex >= 0 && comboBox_formaobucheniya.SelectedIndex >= 0 && comboBox_godnachalapodgotovki.SelectedIndex >= 0;
        }

        /// <summary>
        /// Builds a short name from the selected header fields. Example: direction "13.03.02 —
        /// Электроэнергетика и электротехника", profile "Электроснабжение", programme
        /// "Академический бакалавриат" and form "Очная" give "130302" + "ee" + "ak" + "o", followed
        /// by two year digits. The result has no extension and no folder.
        /// </summary>
        private string GenerateXMLfileName() {
            string xmlFileName = "";

            // Направление
            string napravlenieCode = comboBox_napravlenie.Items[comboBox_napravlenie.SelectedIndex].ToString();
            // Characters 0, 1, 3, 4, 6 and 7 of the direction text are its six digits, skipping
            // the two dots. "35.03.06 — ..." gives "350306". The direction text must be at least
            // eight characters long.
            xmlFileName +=
                napravlenieCode[0].ToString() +
                napravlenieCode[1].ToString() +
                napravlenieCode[3].ToString() +
                napravlenieCode[4].ToString() +
                napravlenieCode[6].ToString() +
                napravlenieCode[7].ToString();

            // Профиль

            string profilCode = comboBox_profil.Items[comboBox_profil.SelectedIndex].ToString();

            // Maps the profile text to a letter code. Profiles without a case, such as "-" for the
            // secondary-level directions, add nothing. Some codes are shared by different
            // profiles, for example "op", "et", "ag", "ab" and "mn".
            switch (profilCode) {
                case "Электроснабжение": xmlFileName += "ee"; break;
                case "Технология продуктов общественного питания": xmlFileName += "pp"; break;
                case "Безопасность технологических процессов и производств": xmlFileName += "tb"; break;
                case "Землеустройство": xmlFileName += "zu"; break;
                case "Организация перевозок и управление на автомобильном транспорте": xmlFileName += "op"; break;
                case "Автомобили и автомобильное хозяйство": xmlFileName += "aah"; break;
                case "Селекция и генетика сельскохозяйственных культур": xmlFileName += "ag"; break;
                case "Технические системы в агробизнесе": xmlFileName += "ab"; break;
                case "Технический сервис в АПК": xmlFileName += "et"; break;
                case "Электрооборудование и электротехнологии": xmlFileName += "ae"; break;
                case "Информационно-управляющие системы": xmlFileName += "ai"; break;
                case "Электроснабжение сельских территорий и промышленных предприятий": xmlFileName += "as"; break;
                case "Бухгалтерский учет, анализ и аудит": xmlFileName += "ek"; break;
                case "Производственный менеджмент": xmlFileName += "mn"; break;
                case "Муниципальное управление": xmlFileName += "gmu"; break;
                case "Экономика и управление": xmlFileName += "po"; break;
                case "Энергообеспечение предприятий": xmlFileName += "te"; break;
                case "Организация и управление транспортными процессами": xmlFileName += "op"; break;
                case "Эксплуатация автотранспортных средств": xmlFileName += "et"; break;
                case "Селекция, генетика и семеноводство сельскохозяйственных культур": xmlFileName += "ag"; break;
                case "Технологии и технические средства производства сельскохозяйственной продукции": xmlFileName += "ab"; break;
                case "Надежность технических средств в агропромышленном комплексе": xmlFileName += "at"; break;
                case "Бухгалтерский учет и налогообложение": xmlFileName += "bu"; break;
                case "Экономика предпринимательства": xmlFileName += "ep"; break;
                case "Стратегический менеджмент": xmlFileName += "mn"; break;
                case "Автомобили и тракторы": xmlFileName += "ta"; break;
                case "Экономико-правовое обеспечение экономической безопасности": xmlFileName += "eb"; break;
                // Appending null to a string adds nothing, so these three profiles add no letters
                // to the name.
                case "Физиология и биохимия растений": xmlFileName += null; break;
                case "Эксплуатация автомобильного транспорта": xmlFileName += null; break;
                case "Селекция и семеноводство сельскохозяйственных растений": xmlFileName += null; break;
                case "Технологии и средства механизации сельского хозяйства": xmlFileName += "ts"; break;
                case "Электротехнологии и электрооборудование в сельском хозяйстве": xmlFileName += "el"; break;
                case "Технологии и средства технического обслуживания в сельском хозяйстве": xmlFileName += "to"; break;
            }

            // Программа
            string programmaCode = comboBox_programma.Items[comboBox_programma.SelectedIndex].ToString();
            // Only the first character is tested, and it is a Cyrillic letter. Programmes starting
            // with it get "ak", those starting with the other letter below get "pr", and "-" adds
            // nothing.
            if (programmaCode[0] == 'А') xmlFileName += "ak";
            if (programmaCode[0] == 'П') xmlFileName += "pr";

            // Форма обучения 
            string formaObucheniyaCode = comboBox_formaobucheniya.Items[comboBox_formaobucheniya.SelectedIndex].ToString();
            // One code per study form. The texts must match the items added in Form1_Load exactly;
            // the placeholder adds nothing.
            switch (formaObucheniyaCode) {
                case "Очная": xmlFileName += "o"; break;
                case "Очная (ускоренное обучение на базе СПО)": xmlFileName += "ou"; break;
                case "Заочная": xmlFileName += "z"; break;
                case "Заочная (ускоренное обучение на базе СПО)": xmlFileName += "zu"; break;
                case "Очно-заочная": xmlFileName += "oz"; break;
            }

            // Год начала подготовки
            string godnachalapodgotovkiCode = comboBox_godnachalapodgotovki.Items[comboBox_godnachalapodgotovki.SelectedIndex].ToString();
            // Characters 2 and 3 of the four-digit year text give the last two digits. This needs
            // a real year, because the placeholder text would give two other characters.
            xmlFileName += godnachalapodgotovkiCode[2].ToString() + godnachalapodgotovkiCode[3].ToString();

            return xmlFileName;
        }

        /// <summary>
        /// Asks for a path first and only then saves, so the dialog in SaveDataToXMLFile is skipped
        /// because the chosen path is rooted.
        /// </summary>
        private void FileSaveAsToolStripMenuItem_Click(object sender, EventArgs e) {
            System.Windows.Forms.SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.Filter = "xml files (*.xml)|*.xml|All files (*.*)|*.*";
            saveFileDialog1.FilterIndex = 1;
            saveFileDialog1.RestoreDirectory = true;

            // Only the file name part is offered. The dialog's directory comes from
            // RestoreDirectory and the system rather than from the old path.
            if (curXMLfileName != "")
                saveFileDialog1.FileName = Path.GetFileName(curXMLfileName);

            if (saveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
                // The new path is kept even if SaveDataToXMLFile then refuses because the header
                // is incomplete, so a later Save writes to it directly.
                curXMLfileName = saveFileDialog1.FileName;
                SaveDataToXMLFile();
            }
        }

        /// <summary>
        /// Closing the form ends the message loop started for it.
        /// </summary>
        private void FileExitToolStripMenuItem_Click(object sender, EventArgs e) {
            this.Close();
        }

        /// <summary>
        /// Static usage text in one message box. It describes the menu, the header tab, the
        /// ellipsis button that copies PDFs into export/&lt;plan name&gt;, and saving.
        /// </summary>
        private void HelpReadToolStripMenuItem_Click(object sender, EventArgs e) {
            MessageBox.Show(
                "1. Начните с меню \"Файл\": создайте новый учебный план, откройте сохранённый (.xml) или импортируйте план из файла .plx, .plax или .plm.xml.\n\n" +
                "2. На вкладке \"Общие сведения\" выберите уровень образования, направление, профиль, программу, форму обучения и год начала подготовки.\n\n" +
                "3. На вкладках дисциплин, практик и ГИА выберите ячейку столбца \"Рабочая программа\" (РП) или \"Фонд оценочных средств\" (ФОС) и нажмите кнопку \"...\": " +
                "выбранный PDF-файл копируется в папку export/<имя плана>.\n\n" +
                "4. Сохраните план командой \"Сохранить\" или \"Сохранить как...\".", "Справка");
        }

        /// <summary>
        /// Shown modally, so the main window waits until the box is closed.
        /// </summary>
        private void HelpAboutToolStripMenuItem_Click(object sender, EventArgs e) {
            AboutBox1 box = new AboutBox1();
            box.ShowDialog();
        }

        /// <summary>
        /// Fills the three lists that do not depend on other selections: level, study form and
        /// year. Index 0 of each is a placeholder prompt, and the cascade handlers treat any index
        /// below 1 as no choice.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e) {
            comboBox_uroven.Items.Add("--- Выберите уровень образования ---");
            comboBox_uroven.Items.Add("Среднее профессиональное образование");
            comboBox_uroven.Items.Add("Высшее образование - бакалавриат");
            comboBox_uroven.Items.Add("Высшее образование - магистратура");
            comboBox_uroven.Items.Add("Высшее образование - специалитет");
            comboBox_uroven.Items.Add("Высшее образование - подготовка кадров высшей квалификации");
            // Selecting from code raises no SelectionChangeCommitted, so the direction list stays
            // empty until a level is chosen or FileOpen or LoadDataToUI calls the handler.
            comboBox_uroven.SelectedIndex = 0;

            // ----
            comboBox_formaobucheniya.Items.Clear();
            comboBox_formaobucheniya.Items.Add("---Выберите форму обучения---");
            comboBox_formaobucheniya.Items.Add("Очная");
            comboBox_formaobucheniya.Items.Add("Очная (ускоренное обучение на базе СПО)");
            comboBox_formaobucheniya.Items.Add("Заочная");
            comboBox_formaobucheniya.Items.Add("Заочная (ускоренное обучение на базе СПО)");
            comboBox_formaobucheniya.Items.Add("Очно-заочная");
            comboBox_formaobucheniya.SelectedIndex = 0;

            // ----
            comboBox_godnachalapodgotovki.Items.Clear();
            comboBox_godnachalapodgotovki.Items.Add("---Выберите год начала подготовки---");
            // Runs from the fixed first year through one year past the current clock year, so the
            // newest year in the list moves forward each year.
            for (int i = 2011; i <= DateTime.Now.Year + 1; i++)
                comboBox_godnachalapodgotovki.Items.Add(i.ToString());
            comboBox_godnachalapodgotovki.SelectedIndex = 0;

            // Runs after the lists are filled, so they are ready for FindStringExact when Open or
            // an import restores a plan.
            InitLockUI();
        }

        /// <summary>
        /// First link of the cascade: rebuilds the direction list for the chosen level, selects its
        /// placeholder, and shows the direction box only for a real level, hiding every later box.
        /// </summary>
        private void comboBox_uroven_SelectionChangeCommitted(object sender, EventArgs e) {
            // Reads the selected text. A SelectedIndex of -1 throws here, which is why Open and
            // the imports wrap the cascade in try blocks.
            switch (comboBox_uroven.Items[comboBox_uroven.SelectedIndex].ToString()) {
                // These level texts must equal the strings returned by getUrovenByNapravlenieID,
                // or an import cannot select its level.
                case "Среднее профессиональное образование":
                    comboBox_napravlenie.Items.Clear();
                    comboBox_napravlenie.Items.Add("--- Выберите направление подготовки ---");
                    comboBox_napravlenie.Items.Add("08.02.09 — Монтаж, наладка и эксплуатация электрооборудования промышленных и гражданских зданий (на базе 9 кл.)");
                    comboBox_napravlenie.Items.Add("08.02.09 — Монтаж, наладка и эксплуатация электрооборудования промышленных и гражданских зданий (на базе 11 кл.)");
                    comboBox_napravlenie.Items.Add("21.02.05 — Земельно - имущественные отношения (на базе 9 кл.)");
                    comboBox_napravlenie.Items.Add("21.02.05 — Земельно - имущественные отношения (на базе 11 кл.)");
                    comboBox_napravlenie.Items.Add("23.02.03 — Техническое обслуживание и ремонт автомобильного транспорта (на базе 9 кл.)");
                    comboBox_napravlenie.Items.Add("23.02.03 — Техническое обслуживание и ремонт автомобильного транспорта (на базе 11 кл.)");
                    comboBox_napravlenie.Items.Add("35.02.08 — Электрификация и автоматизация сельского хозяйства (на базе 9 кл.)");
                    comboBox_napravlenie.Items.Add("35.02.08 — Электрификация и автоматизация сельского хозяйства (на базе 11 кл.)");
                    comboBox_napravlenie.Items.Add("38.02.01 — Экономика и бухгалтерский учет (по отраслям) (на базе 9 кл.)");
                    comboBox_napravlenie.Items.Add("38.02.01 — Экономика и бухгалтерский учет (по отраслям) (на базе 11 кл.)");
                    comboBox_napravlenie.Items.Add("38.02.04 — Коммерция (по отраслям) (на базе 9 кл.)");
                    comboBox_napravlenie.Items.Add("38.02.04 — Коммерция (по отраслям) (на базе 11 кл.)");
                    break;
                case "Высшее образование - бакалавриат":
                    comboBox_napravlenie.Items.Clear();
                    comboBox_napravlenie.Items.Add("--- Выберите направление подготовки ---");
                    comboBox_napravlenie.Items.Add("13.03.01 — Теплоэнергетика и теплотехника");
                    comboBox_napravlenie.Items.Add("13.03.02 — Электроэнергетика и электротехника");
                    comboBox_napravlenie.Items.Add("19.03.02 — Продукты питания из растительного сырья");
                    comboBox_napravlenie.Items.Add("20.03.01 — Техносферная безопасность");
                    comboBox_napravlenie.Items.Add("21.03.02 — Землеустройство и кадастры");
                    comboBox_napravlenie.Items.Add("23.03.01 — Технология транспортных процессов");
                    comboBox_napravlenie.Items.Add("23.03.03 — Эксплуатация транспортно-технологических машин и комплексов");
                    comboBox_napravlenie.Items.Add("35.03.04 — Агрономия");
                    comboBox_napravlenie.Items.Add("35.03.06 — Агроинженерия");
                    comboBox_napravlenie.Items.Add("38.03.01 — Экономика");
                    comboBox_napravlenie.Items.Add("38.03.02 — Менеджмент");
                    comboBox_napravlenie.Items.Add("38.03.04 — Государственное и муниципальное управление");
                    comboBox_napravlenie.Items.Add("44.03.04 — Профессиональное обучение");
                    break;
                case "Высшее образование - магистратура":
                    comboBox_napravlenie.Items.Clear();
                    comboBox_napravlenie.Items.Add("--- Выберите направление подготовки ---");
                    comboBox_napravlenie.Items.Add("13.04.01 — Теплоэнергетика и теплотехника");
                    comboBox_napravlenie.Items.Add("13.04.02 — Электроэнергетика и электротехника");
                    comboBox_napravlenie.Items.Add("23.04.01 — Технология транспортных процессов");
                    comboBox_napravlenie.Items.Add("23.04.03 — Эксплуатация транспортно-технологических машин и комплексов");
                    comboBox_napravlenie.Items.Add("35.04.04 — Агрономия");
                    comboBox_napravlenie.Items.Add("35.04.06 — Агроинженерия");
                    comboBox_napravlenie.Items.Add("38.04.01 — Экономика");
                    comboBox_napravlenie.Items.Add("38.04.02 — Менеджмент");
                    break;
                case "Высшее образование - специалитет":
                    comboBox_napravlenie.Items.Clear();
                    comboBox_napravlenie.Items.Add("--- Выберите направление подготовки ---");
                    comboBox_napravlenie.Items.Add("23.05.01 — Наземные транспортно–технологические средства");
                    comboBox_napravlenie.Items.Add("38.05.01 — Экономическая безопасность");
                    break;
                case "Высшее образование - подготовка кадров высшей квалификации":
                    comboBox_napravlenie.Items.Clear();
                    comboBox_napravlenie.Items.Add("--- Выберите направление подготовки ---");
                    comboBox_napravlenie.Items.Add("06.06.01 — Биологические науки");
                    comboBox_napravlenie.Items.Add("23.06.01 — Техника и технологии наземного транспорта");
                    comboBox_napravlenie.Items.Add("35.06.01 — Сельское хозяйство");
                    comboBox_napravlenie.Items.Add("35.06.04 — Технологии, средства механизации и энергетическое оборудование в сельском, лесном и рыбном хозяйстве");
                    break;
            }
            // Always back to the placeholder, so a new level never keeps a stale direction index
            // from the old list.
            comboBox_napravlenie.SelectedIndex = 0;

            // Index 0 is the placeholder, so only indexes 1 and up reveal the next box.
            if (comboBox_uroven.SelectedIndex < 1) {
                comboBox_napravlenie.Visible = false;
                label_napravlenie.Visible = false;
            }
            else {
                comboBox_napravlenie.Visible = true;
                label_napravlenie.Visible = true;
            }

            // Everything after the direction box is hidden, because those lists now belong to a
            // direction that is no longer chosen.
            comboBox_profil.Visible = false;
            label_profil.Visible = false;
            comboBox_programma.Visible = false;
            label_programma.Visible = false;
            comboBox_formaobucheniya.Visible = false;
            label_formaobucheniya.Visible = false;
            comboBox_godnachalapodgotovki.Visible = false;
            label_godnachalapodgotovki.Visible = false;
        }

        /// <summary>
        /// Rebuilds the profile list from the exact direction text. The placeholder is always added
        /// first, so the list is never empty even when no case matches.
        /// </summary>
        private void comboBox_napravlenie_SelectionChangeCommitted(object sender, EventArgs e) {
            string napravlenie = comboBox_napravlenie.Items[comboBox_napravlenie.SelectedIndex].ToString();

            comboBox_profil.Items.Clear();
            comboBox_profil.Items.Add("--- Выберите профиль подготовки (направленность, специализацию) из списка ---");

            switch (napravlenie) {
                // Secondary-level directions offer only "-" as a profile. GenerateXMLfileName has
                // no case for it, so those names carry no profile letters.
                case "08.02.09 — Монтаж, наладка и эксплуатация электрооборудования промышленных и гражданских зданий (на базе 9 кл.)":
                    comboBox_profil.Items.Add("-");
                    break;
                case "08.02.09 — Монтаж, наладка и эксплуатация электрооборудования промышленных и гражданских зданий (на базе 11 кл.)":
                    comboBox_profil.Items.Add("-");
                    break;
                case "21.02.05 — Земельно - имущественные отношения (на базе 9 кл.)":
                    comboBox_profil.Items.Add("-");
                    break;
                case "21.02.05 — Земельно - имущественные отношения (на базе 11 кл.)":
                    comboBox_profil.Items.Add("-");
                    break;
                case "23.02.03 — Техническое обслуживание и ремонт автомобильного транспорта (на базе 9 кл.)":
                    comboBox_profil.Items.Add("-");
                    break;
                case "23.02.03 — Техническое обслуживание и ремонт автомобильного транспорта (на базе 11 кл.)":
                    comboBox_profil.Items.Add("-");
                    break;
                case "35.02.08 — Электрификация и автоматизация сельского хозяйства (на базе 9 кл.)":
                    comboBox_profil.Items.Add("-");
                    break;
                case "35.02.08 — Электрификация и автоматизация сельского хозяйства (на базе 11 кл.)":
                    comboBox_profil.Items.Add("-");
                    break;
                case "38.02.01 — Экономика и бухгалтерский учет (по отраслям) (на базе 9 кл.)":
                    comboBox_profil.Items.Add("-");
                    break;
                case "38.02.01 — Экономика и бухгалтерский учет (по отраслям) (на базе 11 кл.)":
                    comboBox_profil.Items.Add("-");
                    break;
                case "38.02.04 — Коммерция (по отраслям) (на базе 9 кл.)":
                    comboBox_profil.Items.Add("-");
                    break;
                case "38.02.04 — Коммерция (по отраслям) (на базе 11 кл.)":
                    comboBox_profil.Items.Add("-");
                    break;
                case "13.03.01 — Теплоэнергетика и теплотехника":
                    comboBox_profil.Items.Add("Энергообеспечение предприятий");
                    break;
                case "13.03.02 — Электроэнергетика и электротехника":
                    comboBox_profil.Items.Add("Электроснабжение");
                    break;
                case "19.03.02 — Продукты питания из растительного сырья":
                    comboBox_profil.Items.Add("Технология продуктов общественного питания");
                    break;
                case "20.03.01 — Техносферная безопасность":
                    comboBox_profil.Items.Add("Безопасность технологических процессов и производств");
                    break;
                case "21.03.02 — Землеустройство и кадастры":
                    comboBox_profil.Items.Add("Землеустройство");
                    break;
                case "23.03.01 — Технология транспортных процессов":
                    comboBox_profil.Items.Add("Организация перевозок и управление на автомобильном транспорте");
                    break;
                case "23.03.03 — Эксплуатация транспортно-технологических машин и комплексов":
                    comboBox_profil.Items.Add("Автомобили и автомобильное хозяйство");
                    break;
                case "35.03.04 — Агрономия":
                    comboBox_profil.Items.Add("Селекция и генетика сельскохозяйственных культур");
                    break;
                // Some directions offer several profiles. Importers that cannot read a profile
                // leave it empty, and LoadDataToUI then asks the user to pick from this list.
                case "35.03.06 — Агроинженерия":
                    comboBox_profil.Items.Add("Технические системы в агробизнесе");
                    comboBox_profil.Items.Add("Технический сервис в АПК");
                    comboBox_profil.Items.Add("Электрооборудование и электротехнологии");
                    comboBox_profil.Items.Add("Информационно-управляющие системы");
                    comboBox_profil.Items.Add("Электроснабжение сельских территорий и промышленных предприятий");
                    break;
                case "38.03.01 — Экономика":
                    comboBox_profil.Items.Add("Бухгалтерский учет, анализ и аудит");
                    break;
                case "38.03.02 — Менеджмент":
                    comboBox_profil.Items.Add("Производственный менеджмент");
                    break;
                case "38.03.04 — Государственное и муниципальное управление":
                    comboBox_profil.Items.Add("Муниципальное управление");
                    break;
                case "44.03.04 — Профессиональное обучение":
                    comboBox_profil.Items.Add("Экономика и управление");
                    break;
                case "13.04.01 — Теплоэнергетика и теплотехника":
                    comboBox_profil.Items.Add("Энергообеспечение предприятий");
                    break;
                case "13.04.02 — Электроэнергетика и электротехника":
                    comboBox_profil.Items.Add("Электроснабжение");
                    break;
                case "23.04.01 — Технология транспортных процессов":
                    comboBox_profil.Items.Add("Организация и управление транспортными процессами");
                    break;
                case "23.04.03 — Эксплуатация транспортно-технологических машин и комплексов":
                    comboBox_profil.Items.Add("Эксплуатация автотранспортных средств");
                    break;
                case "35.04.04 — Агрономия":
                    comboBox_profil.Items.Add("Селекция, генетика и семеноводство сельскохозяйственных культур");
                    break;
                case "35.04.06 — Агроинженерия":
                    comboBox_profil.Items.Add("Технологии и технические средства производства сельскохозяйственной продукции");
                    comboBox_profil.Items.Add("Надежность технических средств в агропромышленном комплексе");
                    comboBox_profil.Items.Add("Электрооборудование и электротехнологии");
                    break;
                case "38.04.01 — Экономика":
                    comboBox_profil.Items.Add("Бухгалтерский учет и налогообложение");
                    comboBox_profil.Items.Add("Экономика предпринимательства");
                    break;
                case "38.04.02 — Менеджмент":
                    comboBox_profil.Items.Add("Стратегический менеджмент");
                    break;
                case "23.05.01 — Наземные транспортно–технологические средства":
                    comboBox_profil.Items.Add("Автомобили и тракторы");
                    break;
                case "38.05.01 — Экономическая безопасность":
                    comboBox_profil.Items.Add("Экономико-правовое обеспечение экономической безопасности");
                    break;
                case "06.06.01 — Биологические науки":
                    comboBox_profil.Items.Add("Физиология и биохимия растений");
                    break;
                case "23.06.01 — Техника и технологии наземного транспорта":
                    comboBox_profil.Items.Add("Эксплуатация автомобильного транспорта");
                    break;
                case "35.06.01 — Сельское хозяйство":
                    comboBox_profil.Items.Add("Селекция и семеноводство сельскохозяйственных растений");
                    break;
                case "35.06.04 — Технологии, средства механизации и энергетическое оборудование в сельском, лесном и рыбном хозяйстве":
                    comboBox_profil.Items.Add("Технологии и средства механизации сельского хозяйства");
                    comboBox_profil.Items.Add("Электротехнологии и электрооборудование в сельском хозяйстве");
                    comboBox_profil.Items.Add("Технологии и средства технического обслуживания в сельском хозяйстве");
                    break;
            }
            // Resetting to the placeholder means the programme box stays hidden until a real
            // profile is committed.
            comboBox_profil.SelectedIndex = 0;
            if (comboBox_napravlenie.SelectedIndex < 1) {
                comboBox_profil.Visible = false;
                label_profil.Visible = false;
            }
            else {
                comboBox_profil.Visible = true;
                label_profil.Visible = true;
            }

            // Later boxes are hidden because their choices depended on the old direction.
            comboBox_programma.Visible = false;
            label_programma.Visible = false;
            comboBox_formaobucheniya.Visible = false;
            label_formaobucheniya.Visible = false;
            comboBox_godnachalapodgotovki.Visible = false;
            label_godnachalapodgotovki.Visible = false;
        }

        /// <summary>
        /// Rebuilds the programme list from the chosen level, not from the profile. The profile
        /// only decides, through its index, whether the programme box is shown.
        /// </summary>
        private void comboBox_profil_SelectionChangeCommitted(object sender, EventArgs e) {
            string uroven = comboBox_uroven.Items[comboBox_uroven.SelectedIndex].ToString();
            comboBox_programma.Items.Clear();

            switch (uroven) {
                case "Среднее профессиональное образование":
                    comboBox_programma.Items.Add("---Выберите программу подготовки---");
                    comboBox_programma.Items.Add("-");
                    break;
                case "Высшее образование - бакалавриат":
                    comboBox_programma.Items.Add("---Выберите программу подготовки---");
                    comboBox_programma.Items.Add("Академический бакалавриат");
                    comboBox_programma.Items.Add("Прикладной бакалавриат");
                    break;
                case "Высшее образование - магистратура":
                    comboBox_programma.Items.Add("---Выберите программу подготовки---");
                    comboBox_programma.Items.Add("Академическая магистратура");
                    comboBox_programma.Items.Add("Прикладная магистратура");
                    break;
                case "Высшее образование - специалитет":
                    comboBox_programma.Items.Add("---Выберите программу подготовки---");
                    comboBox_programma.Items.Add("-");
                    break;
                case "Высшее образование - подготовка кадров высшей квалификации":
                    comboBox_programma.Items.Add("---Выберите программу подготовки---");
                    comboBox_programma.Items.Add("-");
                    break;
            }
            // Index 0 exists only when the level matched one of the cases, because the placeholder
            // is added inside each case.
            comboBox_programma.SelectedIndex = 0;

            if (comboBox_profil.SelectedIndex < 1) {
                comboBox_programma.Visible = false;
                label_programma.Visible = false;
            }
            else {
                comboBox_programma.Visible = true;
                label_programma.Visible = true;
            }

            comboBox_formaobucheniya.Visible = false;
            label_formaobucheniya.Visible = false;
            comboBox_godnachalapodgotovki.Visible = false;
            label_godnachalapodgotovki.Visible = false;
        }

        /// <summary>
        /// The programme list has no dependants to rebuild, so this only shows or hides the
        /// study-form box. The form list itself is fixed and keeps its previous selection.
        /// </summary>
        private void comboBox_programma_SelectionChangeCommitted(object sender, EventArgs e) {
            if (comboBox_programma.SelectedIndex < 1) {
                comboBox_formaobucheniya.Visible = false;
                label_formaobucheniya.Visible = false;
            }
            else {
                comboBox_formaobucheniya.Visible = true;
                label_formaobucheniya.Visible = true;
            }

            comboBox_godnachalapodgotovki.Visible = false;
            label_godnachalapodgotovki.Visible = false;
        }

        /// <summary>
        /// Last visible link: a real study form reveals the year box. The year's own handler only
        /// refreshes the generated file name.
        /// </summary>
        private void comboBox_formaobucheniya_SelectionChangeCommitted(object sender, EventArgs e) {
            if (comboBox_formaobucheniya.SelectedIndex < 1) {
                comboBox_godnachalapodgotovki.Visible = false;
                label_godnachalapodgotovki.Visible = false;
            }
            else {
                comboBox_godnachalapodgotovki.Visible = true;
                label_godnachalapodgotovki.Visible = true;
            }
        }

        /// <summary>
        /// Places the floating ellipsis button over the current cell when it is in a file-name
        /// column. Column 2 is the work programme name and column 3 is the assessment fund name,
        /// following the designer's column order.
        /// </summary>
        private void dataGridView_disciplines_CurrentCellChanged(object sender, EventArgs e) {
            int col_idx = -1;
            // CurrentCell is null when the grid has no current cell, for example after all rows
            // are cleared. The exception turns that into -1 and the button is hidden.
            try { col_idx = dataGridView_disciplines.CurrentCell.ColumnIndex; } catch (System.Exception ex) { col_idx = -1; }

            if (col_idx == 2) {
                btnEllips.Visible = true;

                // Returns the cell's rectangle relative to the grid. When the cell is scrolled out
                // of view the rectangle is empty, so the button falls back to the fixed offsets
                // alone.
                Rectangle r1 = dataGridView_disciplines.GetCellDisplayRectangle(col_idx, dataGridView_disciplines.CurrentCell.RowIndex, false);

                // Grid coordinates are moved into form coordinates with fixed offsets. Example: a
                // cell with Right 800 and Top 22 and a 50-pixel button give x 774 and y 79. These
                // offsets are 6 larger than in the other two grids, matching this grid being
                // placed at (9,9) inside its tab page rather than (3,3).
                int x = r1.Right - btnEllips.Width + 24;
                int y = r1.Top + 57;
                int h = r1.Height;

                btnEllips.Left = x;
                btnEllips.Top = y;
                btnEllips.Height = h;

                // Tells btnEllips_Click to write a name ending in rp.pdf into this grid.
                btnEllips_mode = "dataGridView_disciplines_rp";
            }
            else if (col_idx == 3) {
                btnEllips.Visible = true;

                Rectangle r1 = dataGridView_disciplines.GetCellDisplayRectangle(col_idx, dataGridView_disciplines.CurrentCell.RowIndex, false);

                int x = r1.Right - btnEllips.Width + 24;
                int y = r1.Top + 57;
                int h = r1.Height;

                btnEllips.Left = x;
                btnEllips.Top = y;
                btnEllips.Height = h;

                // Same placement as for column 2, but the mode selects the fos.pdf suffix.
                btnEllips_mode = "dataGridView_disciplines_fos";
            }
            else  btnEllips.Visible = false;
        }

        /// <summary>
        /// Same logic as the disciplines handler for the practices grid. The offsets are 18 and 51
        /// because this grid sits at (3,3) inside its tab page.
        /// </summary>
        private void dataGridView_pract_CurrentCellChanged(object sender, EventArgs e) {
            int col_idx = -1;
            try { col_idx = dataGridView_pract.CurrentCell.ColumnIndex; } catch (System.Exception ex) { col_idx = -1; }

            if (col_idx == 2) {
                btnEllips.Visible = true;

                Rectangle r1 = dataGridView_pract.GetCellDisplayRectangle(col_idx, dataGridView_pract.CurrentCell.RowIndex, false);

                int x = r1.Right - btnEllips.Width + 18;
                int y = r1.Top + 51;
                int h = r1.Height;

                btnEllips.Left = x;
                btnEllips.Top = y;
                btnEllips.Height = h;

                btnEllips_mode = "dataGridView_pract_rp";
            }
            else if (col_idx == 3) {
                btnEllips.Visible = true;

                Rectangle r1 = dataGridView_pract.GetCellDisplayRectangle(col_idx, dataGridView_pract.CurrentCell.RowIndex, false);

                int x = r1.Right - btnEllips.Width + 18;
                int y = r1.Top + 51;
                int h = r1.Height;

                btnEllips.Left = x;
                btnEllips.Top = y;
                btnEllips.Height = h;

                btnEllips_mode = "dataGridView_pract_fos";
            }
            else  btnEllips.Visible = false;
        }

        /// <summary>
        /// Same logic again for the attestation grid, with the same offsets as the practices grid.
        /// </summary>
        private void dataGridView_gia_CurrentCellChanged(object sender, EventArgs e) {
            int col_idx = -1;
            try { col_idx = dataGridView_gia.CurrentCell.ColumnIndex; } catch (System.Exception ex) { col_idx = -1; }

            if (col_idx == 2) {
                btnEllips.Visible = true;

                Rectangle r1 = dataGridView_gia.GetCellDisplayRectangle(col_idx, dataGridView_gia.CurrentCell.RowIndex, false);

                int x = r1.Right - btnEllips.Width + 18;
                int y = r1.Top + 51;
                int h = r1.Height;

                btnEllips.Left = x;
                btnEllips.Top = y;
                btnEllips.Height = h;

                btnEllips_mode = "dataGridView_gia_rp";
            }
            else if (col_idx == 3) {
                btnEllips.Visible = true;

                Rectangle r1 = dataGridView_gia.GetCellDisplayRectangle(col_idx, dataGridView_gia.CurrentCell.RowIndex, false);

                int x = r1.Right - btnEllips.Width + 18;
                int y = r1.Top + 51;
                int h = r1.Height;

                btnEllips.Left = x;
                btnEllips.Top = y;
                btnEllips.Height = h;

                btnEllips_mode = "dataGridView_gia_fos";
            }
            else  btnEllips.Visible = false;
        }

        /// <summary>
        /// Lets the user pick a PDF, gives it a name made from the current row's code plus rp or
        /// fos, writes that name into the current cell, and copies the file into export/&lt;plan
        /// name&gt; under the working directory.
        /// </summary>
        private void btnEllips_Click(object sender, EventArgs e) {
            // Passes when a file name already exists or when all six combos have a selection,
            // because one of these two is needed to name the subfolder.
            if (curXMLfileName == "" && !CommonSelected()) {
                MessageBox.Show("Необходимо заполнить общие сведения!", "Ошибка!");
                return;
            }

            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Filter = "pdf files (*.pdf)|*.pdf|All files (*.*)|*.*";
            openFileDialog1.FilterIndex = 1;
            openFileDialog1.RestoreDirectory = true;

            if (openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
                // ---
                string filename = openFileDialog1.FileName;

                // Path to current directory
                if (!Directory.Exists("export")) Directory.CreateDirectory("export");
                // "export" above was created relative to the working directory, the same folder
                // that cdir holds, so edir points at it.
                string cdir = Directory.GetCurrentDirectory();
                string edir = Path.Combine(cdir, "export");

                // When there is no name yet, a generated one is stored. Because it is not rooted,
                // the first Save still asks for a path.
                if (curXMLfileName == "")
                    curXMLfileName = GenerateXMLfileName();

                // For an opened file "C:\plans\130302eeako19.xml" the folder is
                // export\130302eeako19. A generated name has no extension and is used whole.
                string SubDirName = Path.GetFileNameWithoutExtension(curXMLfileName);
                string SubDirPath = Path.Combine(edir, SubDirName);

                // Creating the folder each time lets PDFs be attached before the plan itself has
                // ever been saved.
                if (!Directory.Exists(SubDirPath)) Directory.CreateDirectory(SubDirPath);

                // ---
                string latFileName = "";
                string itemName = "";
                // btnEllips_mode records which grid and column were current when the button was
                // placed. An unmatched mode leaves latFileName empty.
                switch (btnEllips_mode) {
                    case "dataGridView_disciplines_rp":

                        // Column 0 holds the row's code. The name is built from that code and not
                        // from the title, so the same code always gives the same PDF name.
                        itemName = dataGridView_disciplines[0, dataGridView_disciplines.CurrentCell.RowIndex].Value.ToString();

                        latFileName = ChangeSymbolsFromCyrToLat(itemName);

                        latFileName += "rp.pdf";
                        // Writing through the bound grid cell updates the underlying DataSet row,
                        // so the next save includes the new name.
                        dataGridView_disciplines[dataGridView_disciplines.CurrentCell.ColumnIndex, dataGridView_disciplines.CurrentCell.RowIndex].Value = latFileName;
                        break;

                    case "dataGridView_disciplines_fos":

                        itemName = dataGridView_disciplines[0, dataGridView_disciplines.CurrentCell.RowIndex].Value.ToString();

                        latFileName = ChangeSymbolsFromCyrToLat(itemName);

                        latFileName += "fos.pdf";
                        dataGridView_disciplines[dataGridView_disciplines.CurrentCell.ColumnIndex, dataGridView_disciplines.CurrentCell.RowIndex].Value = latFileName;
                        break;

                    case "dataGridView_pract_rp":

                        itemName = dataGridView_pract[0, dataGridView_pract.CurrentCell.RowIndex].Value.ToString();

                        latFileName = ChangeSymbolsFromCyrToLat(itemName);

                        latFileName += "rp.pdf";
                        dataGridView_pract[dataGridView_pract.CurrentCell.ColumnIndex, dataGridView_pract.CurrentCell.RowIndex].Value = latFileName;
                        break;

                    case "dataGridView_pract_fos":

                        itemName = dataGridView_pract[0, dataGridView_pract.CurrentCell.RowIndex].Value.ToString();

                        latFileName = ChangeSymbolsFromCyrToLat(itemName);

                        latFileName += "fos.pdf";
                        dataGridView_pract[dataGridView_pract.CurrentCell.ColumnIndex, dataGridView_pract.CurrentCell.RowIndex].Value = latFileName;
                        break;

                    case "dataGridView_gia_rp":

                        itemName = dataGridView_gia[0, dataGridView_gia.CurrentCell.RowIndex].Value.ToString();

                        latFileName = ChangeSymbolsFromCyrToLat(itemName);

                        latFileName += "rp.pdf";
                        dataGridView_gia[dataGridView_gia.CurrentCell.ColumnIndex, dataGridView_gia.CurrentCell.RowIndex].Value = latFileName;
                        break;

                    case "dataGridView_gia_fos":

                        itemName = dataGridView_gia[0, dataGridView_gia.CurrentCell.RowIndex].Value.ToString();

                        latFileName = ChangeSymbolsFromCyrToLat(itemName);

                        latFileName += "fos.pdf";
                        dataGridView_gia[dataGridView_gia.CurrentCell.ColumnIndex, dataGridView_gia.CurrentCell.RowIndex].Value = latFileName;
                        break;
                }

                // The destination name comes only from the code and suffix; the picked file's own
                // name is dropped.
                string newPath = Path.Combine(SubDirPath, latFileName);
                FileInfo fi = new FileInfo(filename);

                // Overwrite is true, so choosing a new PDF for the same row replaces the older
                // copy in place.
                fi.CopyTo(newPath, true);
            }
        }

        /// <summary>
        /// Turns a row code into a file-name stem. The text is trimmed and upper-cased, the
        /// characters . ( ) - _ + are dropped, and six Cyrillic capitals become Latin lower case.
        /// Example: "Б1.В.ДВ.01.01" becomes "b1vdv0101", and btnEllips_Click then adds "rp.pdf".
        /// </summary>
        private string ChangeSymbolsFromCyrToLat(string fromString) {
            string result = "";
            string trimedStr = fromString.Trim();

            string toUpperStr = trimedStr.ToUpper();
            for (int i = 0; i < toUpperStr.Length; i++) {
                char c = toUpperStr[i];

                // Separators are removed rather than replaced, so "Б1.В.01" and "Б1В01" give the
                // same stem.
                if (c == '.') continue;
                if (c == '(') continue;
                if (c == ')') continue;
                if (c == '-') continue;
                if (c == '_') continue;
                if (c == '+') continue;

                // Only these six letters are mapped. Any other character, including other Cyrillic
                // capitals and digits, is kept as it is in upper case.
                switch (c) {
                    case 'Б': result += "b"; break;
                    case 'В': result += "v"; break;
                    case 'Д': result += "d"; break;
                    case 'Н': result += "n"; break;
                    case 'П': result += "p"; break;
                    case 'У': result += "u"; break;
                    default: result += c; break;
                }
            }
            return result;
        }

        /// <summary>
        /// Highlights the row under the mouse. Entering a header cell gives RowIndex -1, so
        /// Rows[-1] throws, and the empty catch ignores it.
        /// </summary>
        private void dataGridView_disciplines_CellMouseEnter(object sender, DataGridViewCellEventArgs e) {
            try { dataGridView_disciplines.Rows[e.RowIndex].DefaultCellStyle.BackColor = System.Drawing.Color.AliceBlue; }
            catch (System.Exception ex) { }
        }

        /// <summary>
        /// Restores white on leave. The same -1 case for header cells is swallowed by the catch.
        /// </summary>
        private void dataGridView_disciplines_CellMouseLeave(object sender, DataGridViewCellEventArgs e) {
            try { dataGridView_disciplines.Rows[e.RowIndex].DefaultCellStyle.BackColor = System.Drawing.Color.White; }
            catch (System.Exception ex) { }
        }

        /// <summary>
        /// Shared final step of the three imports. It selects each header value through the cascade
        /// in order, asks the user for any profile, programme or form passed as an empty string,
        /// and replaces all three tables with the code and name pairs from the SortedLists.
        /// </summary>
        private void LoadDataToUI(string uroven, string napravlenie, string profil, string programma, string formaobucheniya, string godnachalapodgotovki, SortedList disciplines_list, SortedList pract_list, SortedList gia_list) {
            // An imported plan has no file yet, so the first Save asks for a path and the ellipsis
            // button generates a folder name.
            curXMLfileName = "";
            comboBox_uroven.Visible = true;
            label_uroven.Visible = true;

            // Level, then direction, each followed by its handler, because each lookup needs the
            // list built by the previous handler.
            comboBox_uroven.SelectedIndex = comboBox_uroven.FindStringExact(uroven);
            comboBox_uroven_SelectionChangeCommitted(null, null);

            comboBox_napravlenie.SelectedIndex = comboBox_napravlenie.FindStringExact(napravlenie);
            comboBox_napravlenie_SelectionChangeCommitted(null, null);

            // An empty profile means the importer could not read one. The user picks from the list
            // that the direction handler has just built.
            if (profil == "") {
                // 2019-2 - UserInput dialog
                FormUserInput fui = new FormUserInput();
                // The placeholder is copied too, so choosing it sets the profile to the
                // placeholder text and selects index 0, which keeps later boxes hidden.
                foreach (string s in comboBox_profil.Items)
                    fui.comboBox_UserChoosing.Items.Add(s);
                if (fui.comboBox_UserChoosing.Items.Count > 0) fui.comboBox_UserChoosing.SelectedIndex = 0;

                // On cancel the profile stays empty and the lookup below finds no real profile.
                if (fui.ShowDialog() == DialogResult.OK) {
                    profil = fui.comboBox_UserChoosing.Items[fui.comboBox_UserChoosing.SelectedIndex].ToString();
                }
            }

            comboBox_profil.SelectedIndex = comboBox_profil.FindStringExact(profil);
            comboBox_profil_SelectionChangeCommitted(null, null);

            // The blue-star import always passes an empty programme, so this prompt always appears
            // for that format; the other two pass "-".
            if (programma == "") {
                // 2019-2 - UserInput dialog
                FormUserInput fui = new FormUserInput();
                foreach (string s in comboBox_programma.Items)
                    fui.comboBox_UserChoosing.Items.Add(s);
                if (fui.comboBox_UserChoosing.Items.Count > 0) fui.comboBox_UserChoosing.SelectedIndex = 0;

                if (fui.ShowDialog() == DialogResult.OK) {
                    programma = fui.comboBox_UserChoosing.Items[fui.comboBox_UserChoosing.SelectedIndex].ToString();
                }
            }

            // "-" matches only for levels whose programme list contains it. For other levels the
            // lookup gives -1 and the programme box stays unselected until the user chooses.
            comboBox_programma.SelectedIndex = comboBox_programma.FindStringExact(programma);
            comboBox_programma_SelectionChangeCommitted(null, null);

            // The imports leave the form empty when their form code is not one of the known
            // values.
            if (formaobucheniya == "") {
                // 2019-2 - UserInput dialog
                FormUserInput fui = new FormUserInput();
                foreach (string s in comboBox_formaobucheniya.Items)
                    fui.comboBox_UserChoosing.Items.Add(s);
                if (fui.comboBox_UserChoosing.Items.Count > 0) fui.comboBox_UserChoosing.SelectedIndex = 0;

                if (fui.ShowDialog() == DialogResult.OK) {
                    formaobucheniya = fui.comboBox_UserChoosing.Items[fui.comboBox_UserChoosing.SelectedIndex].ToString();
                }

            }

            comboBox_formaobucheniya.SelectedIndex = comboBox_formaobucheniya.FindStringExact(formaobucheniya);
            comboBox_formaobucheniya_SelectionChangeCommitted(null, null);

            // No handler call is made here, so curXMLfileName stays empty until the user commits a
            // year.
            comboBox_godnachalapodgotovki.SelectedIndex = comboBox_godnachalapodgotovki.FindStringExact(godnachalapodgotovki);

            // Дисциплины
            dataSetUchebPlan.DataTableDisciplines.Clear();
            // A SortedList lists its keys in sorted order, so rows appear ordered by code rather
            // than in file order. Only id and name are set.
            for (int i = 0; i < disciplines_list.Count; i++) {
                DataSetUchebPlan.DataTableDisciplinesRow row = (DataSetUchebPlan.DataTableDisciplinesRow)dataSetUchebPlan.DataTableDisciplines.NewRow();

                row.id = (string)disciplines_list.GetKey(i);
                row.name = (string)disciplines_list.GetByIndex(i);

                dataSetUchebPlan.DataTableDisciplines.Rows.Add(row);
            }

            // Практики
            dataSetUchebPlan.DataTablePract.Clear();
            for (int i = 0; i < pract_list.Count; i++) {
                DataSetUchebPlan.DataTablePractRow row = (DataSetUchebPlan.DataTablePractRow)dataSetUchebPlan.DataTablePract.NewRow();

                row.id = (string)pract_list.GetKey(i);
                row.name = (string)pract_list.GetByIndex(i);

                dataSetUchebPlan.DataTablePract.Rows.Add(row);
            }

            // ГИА
            dataSetUchebPlan.DataTableGia.Clear();
            for (int i = 0; i < gia_list.Count; i++) {
                DataSetUchebPlan.DataTableGiaRow row = (DataSetUchebPlan.DataTableGiaRow)dataSetUchebPlan.DataTableGia.NewRow();

                row.id = (string)gia_list.GetKey(i);
                row.name = (string)gia_list.GetByIndex(i);

                dataSetUchebPlan.DataTableGia.Rows.Add(row);
            }
        }

        /// <summary>
        /// Imports the blue-star .plx format. It reads header data from Планы elements and rows
        /// from ПланыСтроки elements found four levels below the document.
        /// </summary>
        private void FileImportBlueStarToolStripMenuItem_Click(object sender, EventArgs e) {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Filter = "Файл формата plx (*.plx)|*.plx|All files (*.*)|*.*";
            openFileDialog1.FilterIndex = 1;
            openFileDialog1.RestoreDirectory = true;

            if (openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
                try {
                    FileSaveToolStripMenuItem.Enabled = true;
                    FileSaveAsToolStripMenuItem.Enabled = true;
                    tabControl1.Visible = true;
                    label_StartHelp.Visible = false;

                    string filename = openFileDialog1.FileName;
                    // Any parse or attribute failure below reaches the outer catch, which reports
                    // it and skips LoadDataToUI, while the UI stays unlocked.
                    XDocument plan_plx = XDocument.Load(filename);

                    // Elements applied four times gives only the elements exactly at depth four;
                    // deeper or shallower nodes are not seen. Filtering by LocalName below ignores
                    // any XML namespace.
                    var plan_elements = from element in plan_plx.Elements().Elements().Elements().Elements()
                                        select element;

                    string _uroven = "";
                    string _napravlenie = "";
                    string _profil = "";
                    string _programma = "";
                    string _formaobucheniya = "";
                    string _godnachalapodgotovki = "";

                    var plany = from element in plan_elements
                                where element.Name.LocalName == "Планы"
                                select element;
                    // If several Планы elements exist, each pass overwrites the values, so the
                    // last one wins.
                    foreach (var row in plany) {
                        // Год начала подготовки
                        _godnachalapodgotovki = row.Attribute("ГодНачалаПодготовки").Value;

                        // форма обучения
                        string codeFormaObucheniya = row.Attribute("КодФормыОбучения").Value;
                        // Only codes 1, 2 and 3 are mapped. Any other code leaves the form empty,
                        // and LoadDataToUI then prompts for it.
                        switch (codeFormaObucheniya) {
                            case "1": _formaobucheniya = "Очная"; break;
                            case "2": _formaobucheniya = "Заочная"; break;
                            case "3": _formaobucheniya = "Очно-заочная"; break;
                        }

                        // ГОС
                        string nomerFGOS = row.Attribute("НомерФГОС").Value;
                        string pprik = row.Attribute("ДатаГОСа").Value;
                        System.ComponentModel.DateTimeConverter dtc = new System.ComponentModel.DateTimeConverter();
                        System.DateTime dt = (System.DateTime)dtc.ConvertFrom(pprik);

                        // Утверждено советом
                        string nompr = row.Attribute("НомПротокСовета").Value;
                        string dtsov = (row.Attribute("ДатаУтверСоветом").Value);
                        System.DateTime dts = (System.DateTime)dtc.ConvertFrom(dtsov);

                        // Направление и уровень подготовки
                        string titul = row.Attribute("Титул").Value;
                        // The direction code is the text before the first space. Example: a title
                        // "35.03.06 Агроинженерия ..." gives index 8 and code "35.03.06". Without
                        // a space, IndexOf gives -1, Remove throws, and the import aborts.
                        System.Int32 sp = titul.IndexOf(" ");
                        string napravlenie_id = titul.Remove(sp);

                        // уровень подготовки
                        _napravlenie = getNapravlenieByID(napravlenie_id);
                        // Both lookups use the same code; an unmapped code gives empty strings
                        // that match no combo item.
                        _uroven = getUrovenByNapravlenieID(napravlenie_id);

                        // Профиль образовательной программы
                        System.Int32 profilIndex = titul.IndexOf("Профиль подготовки");
                        _profil = titul.Substring(profilIndex + 20).TrimEnd('"');

                        // _программа подготовки - нет в .plx
                    }

                    var plany_stroki = from element in plan_elements
                                       where element.Name.LocalName == "ПланыСтроки"
                                       select element;
                    // Keyed by code. A duplicate code makes SortedList.Add throw, and here that
                    // aborts the whole import through the outer catch.
                    SortedList disciplines_list = new SortedList();
                    SortedList pract_list = new SortedList();
                    SortedList gia_list = new SortedList();
                    foreach (var row in plany_stroki) {
                        string discipline_id = row.Attribute("ДисциплинаКод").Value;
                        string discipline_name = row.Attribute("Дисциплина").Value;

                        // Rows whose name contains this phrase are group headers and are skipped.
                        if (discipline_name.Contains("Дисциплины по выбору")) continue;

                        // The second character of the code picks the list: "Б1..." goes to
                        // disciplines, "Б2..." to practices and "Б3..." to attestation. Other
                        // values are dropped, and a code shorter than two characters throws.
                        char k = discipline_id[1];
                        switch (k) {
                            case '1':
                                disciplines_list.Add(discipline_id, discipline_name);

                                break;
                            case '2':
                                pract_list.Add(discipline_id, discipline_name);
                                break;
                            case '3':
                                gia_list.Add(discipline_id, discipline_name);
                                break;
                        }
                    }
                    // Control passes to the shared loader only after both loops finish without an
                    // exception.
                    LoadDataToUI(_uroven, _napravlenie, _profil, _programma, _formaobucheniya, _godnachalapodgotovki, disciplines_list, pract_list, gia_list);
                } catch (Exception ex) {
                    // Reports the failure. LoadDataToUI did not run, so the tables keep their
                    // earlier contents.
                    MessageBox.Show("Error: Could not read file from disk. Original error: " + ex.Message);
                }
            }
        }

        // 2019-3

        private void FileImportGreenStarToolStripMenuItem_Click(object sender, EventArgs e) {
            // Imports the green-star .plax format. The study form comes from the root attribute,
            // the header from Титул, and the rows from the children of СтрокиПлана at depth three.
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Filter = "Файл формата plax (*.plax)|*.plax|All files (*.*)|*.*";
            openFileDialog1.FilterIndex = 1;
            openFileDialog1.RestoreDirectory = true;

            if (openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
                try {
                    FileSaveToolStripMenuItem.Enabled = true;
                    FileSaveAsToolStripMenuItem.Enabled = true;
                    tabControl1.Visible = true;
                    label_StartHelp.Visible = false;

                    string filename = openFileDialog1.FileName;
                    XDocument plan_plax = XDocument.Load(filename);

                    // Depth three here, one level shallower than in the .plx import.
                    var plan_elements = from element in plan_plax.Elements().Elements().Elements()
                                        select element;

                    string _uroven = "";
                    string _napravlenie = "";
                    string _profil = "";
                    // Preset to "-" because this format carries no programme, so LoadDataToUI will
                    // not prompt for it.
                    string _programma = "-";
                    string _formaobucheniya = "";
                    string _godnachalapodgotovki = "";

                    // Elements on the document yields only the root, so ElementAt(0) is the root
                    // element. Its attribute must exist or the import aborts.
                    string formaobucheniya_s = plan_plax.Elements().ElementAt(0).Attribute("ФормаОбучения").Value;
                    switch (formaobucheniya_s) {
                        case "очная": _formaobucheniya = "Очная"; break;
                        case "заочная": _formaobucheniya = "Заочная"; break;
                        case "очно-заочная": _formaobucheniya = "Очно-заочная"; break;
                    }

                    // As in the .plx import, the last Титул element found wins.
                    var tituly = from element in plan_elements
                                 where element.Name.LocalName == "Титул"
                                 select element;
                    foreach (var row in tituly) {
                        // Год начала подготовки
                        _godnachalapodgotovki = row.Attribute("ГодНачалаПодготовки").Value;

                        // Направление и уровень подготовки
                        string napravlenie_id = row.Attribute("ПоследнийШифр").Value;
                        // The attribute already holds a bare code such as "35.03.06", so no title
                        // parsing is needed.
                        _napravlenie = getNapravlenieByID(napravlenie_id);
                        _uroven = getUrovenByNapravlenieID(napravlenie_id);

                        // Профиль образовательной программы
                        XElement obj = row.Elements().ElementAt(3).Elements().ElementAt(1);
                        XAttribute atr = obj.Attribute("Название");
                        string strv = atr.Value;
                        // Takes the text between the first two double quotes. Example: a name
                        // ending in ...«"Агроинженерия"» gives the quoted part. Without a quote,
                        // the [1] index throws and the import aborts.
                        _profil = strv.Split('"')[1];
                        // _программа подготовки - нет в .plax
                    }

                    var stroki_plana = from element in plan_elements
                                       where element.Name.LocalName == "СтрокиПлана"
                                       select element;
                    // Flattens the children of every СтрокиПлана element into one sequence of plan
                    // rows.
                    var stroki = stroki_plana.Elements();
                    SortedList disciplines_list = new SortedList();
                    SortedList pract_list = new SortedList();
                    SortedList gia_list = new SortedList();
                    foreach (var row in stroki) {
                        string discipline_id = "";
                        string discipline_name = "";
                        // Each row has its own try, so a bad or duplicate row shows a message and
                        // the loop goes on with the next row.
                        try {  // Пустая строка в новом формате данных - не импортируем
                            if (row.Attribute("НовИдДисциплины") != null) {
                                discipline_id = row.Attribute("НовИдДисциплины").Value;
                                discipline_name = row.Attribute("Дис").Value;

                                // The default '1' means a code shorter than two characters, after
                                // its warning, is filed as a discipline.
                                char k = '1';
                                try {
                                    k = discipline_id[1];
                                } catch (Exception ex) { MessageBox.Show("char k = discipline_id[1];", "Ошибка!"); }
                                // Only attestation is told apart by code; every other code goes to
                                // disciplines. Practices are found by the separate attribute test
                                // below.
                                if (k == '3')
                                    gia_list.Add(discipline_id, discipline_name);
                                else
                                    disciplines_list.Add(discipline_id, discipline_name);
                            }
                        } catch (Exception ex) { MessageBox.Show("Импорт дисциплин не выполнен", "Ошибка!"); }

                        // A row with ТипПрактики is added to practices under its
                        // ИдетификаторДисциплины. A row that also has НовИдДисциплины was already
                        // added above, so it appears in two lists.
                        try { //2019-4
                            if (row.Attribute("ТипПрактики") != null) {
                                discipline_id = row.Attribute("ИдетификаторДисциплины").Value;
                                discipline_name = row.Attribute("Дис").Value;

                                pract_list.Add(discipline_id, discipline_name);
                            }
                        } catch (Exception ex) { MessageBox.Show("Импорт практик не выполнен", "Ошибка!"); }
                    }
                    // As in the .plx import, loading starts only if nothing escaped the per-row
                    // try blocks.
                    LoadDataToUI(_uroven, _napravlenie, _profil, _programma, _formaobucheniya, _godnachalapodgotovki, disciplines_list, pract_list, gia_list);
                } catch (Exception ex) {
                    MessageBox.Show("Error: Could not read file from disk. Original error: " + ex.Message);
                }
            }
        }

        // 2019-4
        private void FileImportGreenStarPLMXMLToolStripMenuItem_Click(object sender, EventArgs e) {
            // Imports the .plm.xml variant. It follows the .plax import step by step except for
            // how the profile is found.
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Filter = "Файл формата .plm.xml (*.plm.xml)|*.plm.xml|All files (*.*)|*.*";
            openFileDialog1.FilterIndex = 1;
            openFileDialog1.RestoreDirectory = true;

            if (openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
                try {
                    FileSaveToolStripMenuItem.Enabled = true;
                    FileSaveAsToolStripMenuItem.Enabled = true;
                    tabControl1.Visible = true;
                    label_StartHelp.Visible = false;

                    string filename = openFileDialog1.FileName;
                    XDocument plan_plm = XDocument.Load(filename);

                    // Same depth-three scan as the .plax import.
                    var plan_elements = from element in plan_plm.Elements().Elements().Elements()
                                        select element;

                    string _uroven = "";
                    string _napravlenie = "";
                    string _profil = "";
                    string _programma = "-";
                    string _formaobucheniya = "";
                    string _godnachalapodgotovki = "";

                    // Same root-attribute mapping of the study form as in the .plax import.
                    string formaobucheniya_s = plan_plm.Elements().ElementAt(0).Attribute("ФормаОбучения").Value;
                    switch (formaobucheniya_s) {
                        case "очная": _formaobucheniya = "Очная"; break;
                        case "заочная": _formaobucheniya = "Заочная"; break;
                        case "очно-заочная": _formaobucheniya = "Очно-заочная"; break;
                    }

                    var tituly = from element in plan_elements
                                 where element.Name.LocalName == "Титул"
                                 select element;
                    foreach (var row in tituly) {
                        // Год начала подготовки
                        _godnachalapodgotovki = row.Attribute("ГодНачалаПодготовки").Value;

                        // Направление и уровень подготовки
                        string napravlenie_id = row.Attribute("ПоследнийШифр").Value;
                        _napravlenie = getNapravlenieByID(napravlenie_id);
                        _uroven = getUrovenByNapravlenieID(napravlenie_id);

                        // Профиль образовательной программы
                        try {
                            // Here the profile element is the third child of the fourth child of
                            // Титул.
                            XElement obj = row.Elements().ElementAt(3).Elements().ElementAt(2);
                            XAttribute atr = obj.Attribute("Название");
                            string strv = atr.Value;
                            // The profile is the trimmed text after the first colon. Example:
                            // "Профиль: Агроинженерия" gives "Агроинженерия"; any text after a
                            // second colon is dropped.
                            string[] parts = strv.Split(':');
                            _profil = parts[1].Trim();
                        } catch (Exception ex) {
                            // Unlike the .plax import, a failure here is caught locally. The
                            // profile stays empty, so LoadDataToUI asks the user to choose one.
                            MessageBox.Show("Не удалось выполнить импорт данных (профиль)", "Ошибка!");
                        }
                        // _программа подготовки - нет в .plm.xml
                    }

                    var stroki_plana = from element in plan_elements
                                       where element.Name.LocalName == "СтрокиПлана"
                                       select element;
                    var stroki = stroki_plana.Elements();
                    SortedList disciplines_list = new SortedList();
                    SortedList pract_list = new SortedList();
                    SortedList gia_list = new SortedList();
                    // Same per-row handling as the .plax import: one try per row for disciplines
                    // and another for practices.
                    foreach (var row in stroki) {
                        string discipline_id = "";
                        string discipline_name = "";
                        try {
                            if (row.Attribute("НовИдДисциплины") != null) {
                                discipline_id = row.Attribute("НовИдДисциплины").Value;
                                discipline_name = row.Attribute("Дис").Value;

                                char k = '1';
                                try {
                                    k = discipline_id[1];
                                } catch (Exception ex) { MessageBox.Show("char k = discipline_id[1];", "Ошибка!"); }
                                if (k == '3')
                                    gia_list.Add(discipline_id, discipline_name);
                                else
                                    disciplines_list.Add(discipline_id, discipline_name);
                            }
                        } catch (Exception ex) { MessageBox.Show("Импорт дисциплин не выполнен", "Ошибка!"); }

                        // Practices are again recognised by the ТипПрактики attribute rather than
                        // by code.
                        try {
                            if (row.Attribute("ТипПрактики") != null) {
                                discipline_id = row.Attribute("ИдетификаторДисциплины").Value;
                                discipline_name = row.Attribute("Дис").Value;

                                pract_list.Add(discipline_id, discipline_name);
                            }
                        } catch (Exception ex) { MessageBox.Show("Импорт практик не выполнен", "Ошибка!"); }
                    }
                    // Reached even when the profile could not be read, because that error was
                    // handled inside the loop.
                    LoadDataToUI(_uroven, _napravlenie, _profil, _programma, _formaobucheniya, _godnachalapodgotovki, disciplines_list, pract_list, gia_list);
                } catch (Exception ex) {
                    MessageBox.Show("Error: Could not read file from disk. Original error: " + ex.Message);
                }
            }
        }

        /// <summary>
        /// Chooses the level from the character at index 4, the first digit of the middle pair.
        /// Example: "13.03.01" has '3' and gives the bachelor level. Unknown digits give an empty
        /// string, and a code shorter than five characters throws.
        /// </summary>
        private string getUrovenByNapravlenieID(string napravlenie_id) {
            string uroven = "";
            char urs = napravlenie_id[4];
            switch (urs) {
                case '2': uroven = "Среднее профессиональное образование"; break;

                case '3': uroven = "Высшее образование - бакалавриат"; break;

                case '4': uroven = "Высшее образование - магистратура"; break;

                case '5': uroven = "Высшее образование - специалитет"; break;

                case '6': uroven = "Высшее образование - подготовка кадров высшей квалификации"; break;
            }
            return uroven;
        }

        /// <summary>
        /// Turns a bare code into the full display text. The text must equal an item that
        /// comboBox_uroven_SelectionChangeCommitted adds for the same level, or LoadDataToUI
        /// selects -1. Unmapped codes give an empty string.
        /// </summary>
        private string getNapravlenieByID(string napravlenie_id) {
            string napravlenie = "";
            switch (napravlenie_id) {
                case "13.03.01": napravlenie = "13.03.01 — Теплоэнергетика и теплотехника"; break;
                case "13.03.02": napravlenie = "13.03.02 — Электроэнергетика и электротехника"; break;
                case "19.03.02": napravlenie = "19.03.02 — Продукты питания из растительного сырья"; break;
                case "20.03.01": napravlenie = "20.03.01 — Техносферная безопасность"; break;
                case "21.03.02": napravlenie = "21.03.02 — Землеустройство и кадастры"; break;
                case "23.03.01": napravlenie = "23.03.01 — Технология транспортных процессов"; break;
                case "23.03.03": napravlenie = "23.03.03 — Эксплуатация транспортно-технологических машин и комплексов"; break;
                case "35.03.04": napravlenie = "35.03.04 — Агрономия"; break;
                case "35.03.06": napravlenie = "35.03.06 — Агроинженерия"; break;
                case "38.03.01": napravlenie = "38.03.01 — Экономика"; break;
                case "38.03.02": napravlenie = "38.03.02 — Менеджмент"; break;
                case "38.03.04": napravlenie = "38.03.04 — Государственное и муниципальное управление"; break;
                case "44.03.04": napravlenie = "44.03.04 — Профессиональное обучение"; break;
                case "13.04.01": napravlenie = "13.04.01 — Теплоэнергетика и теплотехника"; break;
                case "13.04.02": napravlenie = "13.04.02 — Электроэнергетика и электротехника"; break;
                case "19.04.02": napravlenie = "19.04.02 — Продукты питания из растительного сырья"; break;
                case "20.04.01": napravlenie = "20.04.01 — Техносферная безопасность"; break;
                case "21.04.02": napravlenie = "21.04.02 — Землеустройство и кадастры"; break;
                case "23.04.01": napravlenie = "23.04.01 — Технология транспортных процессов"; break;
                case "23.04.03": napravlenie = "23.04.03 — Эксплуатация транспортно-технологических машин и комплексов"; break;
                case "35.04.04": napravlenie = "35.04.04 — Агрономия"; break;
                case "35.04.06": napravlenie = "35.04.06 — Агроинженерия"; break;
                case "38.04.01": napravlenie = "38.04.01 — Экономика"; break;
                case "38.04.02": napravlenie = "38.04.02 — Менеджмент"; break;
                case "38.04.04": napravlenie = "38.04.04 — Государственное и муниципальное управление"; break;
                case "44.04.04": napravlenie = "44.04.04 — Профессиональное обучение"; break;
                case "23.05.01": napravlenie = "23.05.01 — Наземные транспортно–технологические средства"; break;
                case "38.05.01": napravlenie = "38.05.01 — Экономическая безопасность"; break;
                case "06.06.01": napravlenie = "06.06.01 — Биологические науки"; break;
                case "23.06.01": napravlenie = "23.06.01 — Техника и технологии наземного транспорта"; break;
                case "35.06.01": napravlenie = "35.06.01 — Сельское хозяйство"; break;
                case "35.06.04": napravlenie = "35.06.04 — Технологии, средства механизации и энергетическое оборудование в сельском, лесном и рыбном хозяйстве"; break;
            }
            return napravlenie;
        }

        /// <summary>
        /// The button is a child of the form, not of a tab page, so it would float over the wrong
        /// grid after a tab change. It reappears when a cell in column 2 or 3 of the new grid
        /// becomes current.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e) {
            btnEllips.Visible = false;
        }

        /// <summary>
        /// Column resizing moves the cell, so the button is placed again by running the
        /// current-cell handler.
        /// </summary>
        private void dataGridView_disciplines_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e) {
            dataGridView_disciplines_CurrentCellChanged(null, null);
        }

        /// <summary>
        /// Scrolling shifts the cell's display rectangle, so the button follows it.
        /// </summary>
        private void dataGridView_disciplines_Scroll(object sender, ScrollEventArgs e) {
            dataGridView_disciplines_CurrentCellChanged(null, null);
        }

        /// <summary>
        /// A taller or shorter row changes both the button's Top and its Height.
        /// </summary>
        private void dataGridView_disciplines_RowHeightChanged(object sender, DataGridViewRowEventArgs e) {
            dataGridView_disciplines_CurrentCellChanged(null, null);
        }

        /// <summary>
        /// Wider row headers push all cells right, so the button is placed again.
        /// </summary>
        private void dataGridView_disciplines_RowHeadersWidthChanged(object sender, EventArgs e) {
            dataGridView_disciplines_CurrentCellChanged(null, null);
        }

        /// <summary>
        /// Moves the dragged disciplines row to the drop row by copying row values, shifting every
        /// row in between by one place.
        /// </summary>
        private void dataGridView_disciplines_DragDrop(object sender, DragEventArgs e) {
            // DragEventArgs carries screen coordinates, which are turned into grid client
            // coordinates before hit-testing.
            Point clientPoint = dataGridView_disciplines.PointToClient(new Point(e.X, e.Y));
            rowIndexOfItemUnderMouseToDrop = dataGridView_disciplines.HitTest(clientPoint.X, clientPoint.Y).RowIndex;
            // DragOver sets Move during the hover, so this branch runs for drags started inside
            // this grid.
            if (e.Effect == DragDropEffects.Move) {
                // Таблица привязана к набору данных: строка переносится в данных, остальные сдвигаются
                DataRow[] rows = dataTableDisciplinesBindingSource.Cast<DataRowView>().Select(view => view.Row).ToArray();
                // Rows are gathered in the binding source's view order, which is the order shown
                // on screen. A drop outside any row or a stale source index ends the method
                // without changes.
                if (rowIndexOfItemUnderMouseToDrop < 0 || rowIndexOfItemUnderMouseToDrop >= rows.Length || rowIndexFromMouseDown >= rows.Length) return;
                // The source values are saved first, because the loop below overwrites that row.
                object[] rowToMove = rows[rowIndexFromMouseDown].ItemArray;
                // Example: moving row 1 to row 4 gives step +1, and rows 1 to 3 take the values of
                // 2 to 4, so A,B,C,D,E becomes A,C,D,E,B. Moving 3 to 0 gives step -1, so A,B,C,D
                // becomes D,A,B,C. Equal indexes give step 0 and the loop does not run.
                int step = Math.Sign(rowIndexOfItemUnderMouseToDrop - rowIndexFromMouseDown);
                for (int i = rowIndexFromMouseDown; i != rowIndexOfItemUnderMouseToDrop; i += step)
                    rows[i].ItemArray = rows[i + step].ItemArray;
                // Only the values move; the DataRow objects stay in place, so the binding source
                // and grid see ordinary value changes.
                rows[rowIndexOfItemUnderMouseToDrop].ItemArray = rowToMove;
            }
        }

        /// <summary>
        /// The first effect is Copy; DragOver replaces it with Move on the next hover event.
        /// </summary>
        private void dataGridView_disciplines_DragEnter(object sender, DragEventArgs e) {
            e.Effect = DragDropEffects.Copy;
        }

        /// <summary>
        /// When the year is committed, a name not yet rooted is regenerated from the full header.
        /// An opened or saved path is kept, so the name follows header edits only until the plan
        /// has a real file.
        /// </summary>
        private void comboBox_godnachalapodgotovki_SelectionChangeCommitted(object sender, EventArgs e) {
            if (!Path.IsPathRooted(curXMLfileName))
                curXMLfileName = GenerateXMLfileName();
        }

        /// <summary>
        /// Same hover highlight as the disciplines grid, with the same -1 case for header cells
        /// ignored.
        /// </summary>
        private void dataGridView_pract_CellMouseEnter(object sender, DataGridViewCellEventArgs e) {
            try { dataGridView_pract.Rows[e.RowIndex].DefaultCellStyle.BackColor = System.Drawing.Color.AliceBlue; }
            catch (System.Exception ex) { }
        }

        /// <summary>
        /// Restores white on leave; header cells throw and are ignored.
        /// </summary>
        private void dataGridView_pract_CellMouseLeave(object sender, DataGridViewCellEventArgs e) {
            try { dataGridView_pract.Rows[e.RowIndex].DefaultCellStyle.BackColor = System.Drawing.Color.White; }
            catch (System.Exception ex) { }
        }

        /// <summary>
        /// Hover highlight for the attestation grid, handled the same way.
        /// </summary>
        private void dataGridView_gia_CellMouseEnter(object sender, DataGridViewCellEventArgs e) {
            try { dataGridView_gia.Rows[e.RowIndex].DefaultCellStyle.BackColor = System.Drawing.Color.AliceBlue; }
            catch (System.Exception ex) { }
        }

        /// <summary>
        /// Restores white on leave in the attestation grid.
        /// </summary>
        private void dataGridView_gia_CellMouseLeave(object sender, DataGridViewCellEventArgs e) {
            try { dataGridView_gia.Rows[e.RowIndex].DefaultCellStyle.BackColor = System.Drawing.Color.White; }
            catch (System.Exception ex) { }
        }

        /// <summary>
        /// Keeps the button over the current cell after a column resize in the practices grid.
        /// </summary>
        private void dataGridView_pract_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e) {
            dataGridView_pract_CurrentCellChanged(null, null);
        }

        /// <summary>
        /// Same repositioning for the attestation grid.
        /// </summary>
        private void dataGridView_gia_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e) {
            dataGridView_gia_CurrentCellChanged(null, null);
        }

        /// <summary>
        /// Row header width changes shift the cells of the practices grid.
        /// </summary>
        private void dataGridView_pract_RowHeadersWidthChanged(object sender, EventArgs e) {
            dataGridView_pract_CurrentCellChanged(null, null);
        }

        /// <summary>
        /// Row height changes alter the button's Top and Height.
        /// </summary>
        private void dataGridView_pract_RowHeightChanged(object sender, DataGridViewRowEventArgs e) {
            dataGridView_pract_CurrentCellChanged(null, null);
        }

        /// <summary>
        /// Same repositioning for the attestation grid's row headers.
        /// </summary>
        private void dataGridView_gia_RowHeadersWidthChanged(object sender, EventArgs e) {
            dataGridView_gia_CurrentCellChanged(null, null);
        }

        /// <summary>
        /// Same repositioning after row height changes in the attestation grid.
        /// </summary>
        private void dataGridView_gia_RowHeightChanged(object sender, DataGridViewRowEventArgs e) {
            dataGridView_gia_CurrentCellChanged(null, null);
        }

        /// <summary>
        /// Records the pressed row and a drag threshold box centred on the press point. A press
        /// outside any row clears the box, so no drag can start.
        /// </summary>
        private void dataGridView_disciplines_MouseDown(object sender, MouseEventArgs e) {
            rowIndexFromMouseDown = dataGridView_disciplines.HitTest(e.X, e.Y).RowIndex;
            if (rowIndexFromMouseDown != -1) {
                Size dragSize = SystemInformation.DragSize;
                // Example: with a 4 by 4 system drag size, a press at (100,50) gives a box from
                // (98,48) that is 4 by 4. The drag starts only once the mouse leaves it.
                dragBoxFromMouseDown = new Rectangle(new Point(e.X - (dragSize.Width / 2), e.Y - (dragSize.Height / 2)), dragSize);
            }
            else
                dragBoxFromMouseDown = Rectangle.Empty;
        }

        /// <summary>
        /// A drag starts only while the left button is held and the pointer has left the threshold
        /// box, so plain clicks and small jitters still edit cells.
        /// </summary>
        private void dataGridView_disciplines_MouseMove(object sender, MouseEventArgs e) {
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left) {
                if (dragBoxFromMouseDown != Rectangle.Empty && !dragBoxFromMouseDown.Contains(e.X, e.Y)) {
                    // DoDragDrop blocks until the drop ends. The row object is passed as data, but
                    // DragDrop uses rowIndexFromMouseDown instead.
                    dataGridView_disciplines.DoDragDrop(dataGridView_disciplines.Rows[rowIndexFromMouseDown], DragDropEffects.Move);
                }
            }
        }

        /// <summary>
        /// Accepts every drag over the grid as a move, which lets the Move branch in DragDrop run.
        /// </summary>
        private void dataGridView_disciplines_DragOver(object sender, DragEventArgs e) {
            e.Effect = DragDropEffects.Move;
        }
    }
}
