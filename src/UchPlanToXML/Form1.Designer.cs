namespace UchPlanToXML {
    partial class Form1 {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.файлToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.FileNewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.FileOpenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.FileSaveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.FileSaveAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.FileImportBlueStarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.FileImportGreenStarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.FileExitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.справкаToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.HelpReadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.HelpAboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.comboBox_uroven = new System.Windows.Forms.ComboBox();
            this.label_uroven = new System.Windows.Forms.Label();
            this.label_napravlenie = new System.Windows.Forms.Label();
            this.label_profil = new System.Windows.Forms.Label();
            this.label_programma = new System.Windows.Forms.Label();
            this.label_formaobucheniya = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.comboBox_godnachalapodgotovki = new System.Windows.Forms.ComboBox();
            this.comboBox_formaobucheniya = new System.Windows.Forms.ComboBox();
            this.comboBox_programma = new System.Windows.Forms.ComboBox();
            this.comboBox_profil = new System.Windows.Forms.ComboBox();
            this.comboBox_napravlenie = new System.Windows.Forms.ComboBox();
            this.label_godnachalapodgotovki = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.dataGridView_disciplines = new System.Windows.Forms.DataGridView();
            this.idDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.rpfilenameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fosfilenameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataTableDisciplinesBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.dataSetUchebPlan = new UchPlanToXML.DataSetUchebPlan();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.dataGridView_pract = new System.Windows.Forms.DataGridView();
            this.idDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nameDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.rpfilenameDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fosfilenameDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.dataGridView_gia = new System.Windows.Forms.DataGridView();
            this.idDataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nameDataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.rpfilenameDataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fosfilenameDataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label_StartHelp = new System.Windows.Forms.Label();
            this.btnEllips = new System.Windows.Forms.Button();
            this.FileImportGreenStarPLMXMLToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_disciplines)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableDisciplinesBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetUchebPlan)).BeginInit();
            this.tabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_pract)).BeginInit();
            this.tabPage4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_gia)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.файлToolStripMenuItem,
            this.справкаToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1242, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // файлToolStripMenuItem
            // 
            this.файлToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FileNewToolStripMenuItem,
            this.FileOpenToolStripMenuItem,
            this.FileSaveToolStripMenuItem,
            this.FileSaveAsToolStripMenuItem,
            this.toolStripSeparator3,
            this.FileImportBlueStarToolStripMenuItem,
            this.FileImportGreenStarToolStripMenuItem,
            this.FileImportGreenStarPLMXMLToolStripMenuItem,
            this.toolStripSeparator1,
            this.FileExitToolStripMenuItem});
            this.файлToolStripMenuItem.Name = "файлToolStripMenuItem";
            this.файлToolStripMenuItem.Size = new System.Drawing.Size(48, 20);
            this.файлToolStripMenuItem.Text = "Файл";
            // 
            // FileNewToolStripMenuItem
            // 
            this.FileNewToolStripMenuItem.Name = "FileNewToolStripMenuItem";
            this.FileNewToolStripMenuItem.Size = new System.Drawing.Size(288, 22);
            this.FileNewToolStripMenuItem.Text = "Создать";
            this.FileNewToolStripMenuItem.Click += new System.EventHandler(this.FileNewToolStripMenuItem_Click);
            // 
            // FileOpenToolStripMenuItem
            // 
            this.FileOpenToolStripMenuItem.Name = "FileOpenToolStripMenuItem";
            this.FileOpenToolStripMenuItem.Size = new System.Drawing.Size(288, 22);
            this.FileOpenToolStripMenuItem.Text = "Открыть";
            this.FileOpenToolStripMenuItem.Click += new System.EventHandler(this.FileOpenToolStripMenuItem_Click);
            // 
            // FileSaveToolStripMenuItem
            // 
            this.FileSaveToolStripMenuItem.Name = "FileSaveToolStripMenuItem";
            this.FileSaveToolStripMenuItem.Size = new System.Drawing.Size(288, 22);
            this.FileSaveToolStripMenuItem.Text = "Сохранить";
            this.FileSaveToolStripMenuItem.Click += new System.EventHandler(this.FileSaveToolStripMenuItem_Click);
            // 
            // FileSaveAsToolStripMenuItem
            // 
            this.FileSaveAsToolStripMenuItem.Name = "FileSaveAsToolStripMenuItem";
            this.FileSaveAsToolStripMenuItem.Size = new System.Drawing.Size(288, 22);
            this.FileSaveAsToolStripMenuItem.Text = "Сохранить как...";
            this.FileSaveAsToolStripMenuItem.Click += new System.EventHandler(this.FileSaveAsToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(285, 6);
            // 
            // FileImportBlueStarToolStripMenuItem
            // 
            this.FileImportBlueStarToolStripMenuItem.Name = "FileImportBlueStarToolStripMenuItem";
            this.FileImportBlueStarToolStripMenuItem.Size = new System.Drawing.Size(288, 22);
            this.FileImportBlueStarToolStripMenuItem.Text = "Импорт из \"синей звезды\" (.plx)";
            this.FileImportBlueStarToolStripMenuItem.Click += new System.EventHandler(this.FileImportBlueStarToolStripMenuItem_Click);
            // 
            // FileImportGreenStarToolStripMenuItem
            // 
            this.FileImportGreenStarToolStripMenuItem.Name = "FileImportGreenStarToolStripMenuItem";
            this.FileImportGreenStarToolStripMenuItem.Size = new System.Drawing.Size(288, 22);
            this.FileImportGreenStarToolStripMenuItem.Text = "Импорт из \"зеленой звезды\" (.plax)";
            this.FileImportGreenStarToolStripMenuItem.Click += new System.EventHandler(this.FileImportGreenStarToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(285, 6);
            // 
            // FileExitToolStripMenuItem
            // 
            this.FileExitToolStripMenuItem.Name = "FileExitToolStripMenuItem";
            this.FileExitToolStripMenuItem.Size = new System.Drawing.Size(288, 22);
            this.FileExitToolStripMenuItem.Text = "Выход";
            this.FileExitToolStripMenuItem.Click += new System.EventHandler(this.FileExitToolStripMenuItem_Click);
            // 
            // справкаToolStripMenuItem
            // 
            this.справкаToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.HelpReadToolStripMenuItem,
            this.toolStripSeparator2,
            this.HelpAboutToolStripMenuItem});
            this.справкаToolStripMenuItem.Name = "справкаToolStripMenuItem";
            this.справкаToolStripMenuItem.Size = new System.Drawing.Size(65, 20);
            this.справкаToolStripMenuItem.Text = "Справка";
            // 
            // HelpReadToolStripMenuItem
            // 
            this.HelpReadToolStripMenuItem.Name = "HelpReadToolStripMenuItem";
            this.HelpReadToolStripMenuItem.Size = new System.Drawing.Size(189, 22);
            this.HelpReadToolStripMenuItem.Text = "Просмотреть спраку";
            this.HelpReadToolStripMenuItem.Click += new System.EventHandler(this.HelpReadToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(186, 6);
            // 
            // HelpAboutToolStripMenuItem
            // 
            this.HelpAboutToolStripMenuItem.Name = "HelpAboutToolStripMenuItem";
            this.HelpAboutToolStripMenuItem.Size = new System.Drawing.Size(189, 22);
            this.HelpAboutToolStripMenuItem.Text = "О программе";
            this.HelpAboutToolStripMenuItem.Click += new System.EventHandler(this.HelpAboutToolStripMenuItem_Click);
            // 
            // comboBox_uroven
            // 
            this.comboBox_uroven.FormattingEnabled = true;
            this.comboBox_uroven.Location = new System.Drawing.Point(256, 28);
            this.comboBox_uroven.Name = "comboBox_uroven";
            this.comboBox_uroven.Size = new System.Drawing.Size(765, 21);
            this.comboBox_uroven.TabIndex = 1;
            this.comboBox_uroven.SelectionChangeCommitted += new System.EventHandler(this.comboBox_uroven_SelectionChangeCommitted);
            // 
            // label_uroven
            // 
            this.label_uroven.AutoSize = true;
            this.label_uroven.Location = new System.Drawing.Point(20, 28);
            this.label_uroven.Name = "label_uroven";
            this.label_uroven.Size = new System.Drawing.Size(123, 13);
            this.label_uroven.TabIndex = 2;
            this.label_uroven.Text = "Уровень образования:";
            // 
            // label_napravlenie
            // 
            this.label_napravlenie.AutoSize = true;
            this.label_napravlenie.Location = new System.Drawing.Point(19, 58);
            this.label_napravlenie.Name = "label_napravlenie";
            this.label_napravlenie.Size = new System.Drawing.Size(225, 13);
            this.label_napravlenie.TabIndex = 3;
            this.label_napravlenie.Text = "Направление подготовки (специальность):";
            // 
            // label_profil
            // 
            this.label_profil.AutoSize = true;
            this.label_profil.Location = new System.Drawing.Point(20, 85);
            this.label_profil.Name = "label_profil";
            this.label_profil.Size = new System.Drawing.Size(232, 13);
            this.label_profil.TabIndex = 4;
            this.label_profil.Text = "Профиль (направленность, специализация):";
            // 
            // label_programma
            // 
            this.label_programma.AutoSize = true;
            this.label_programma.Location = new System.Drawing.Point(19, 115);
            this.label_programma.Name = "label_programma";
            this.label_programma.Size = new System.Drawing.Size(130, 13);
            this.label_programma.TabIndex = 5;
            this.label_programma.Text = "Программа подготовки:";
            // 
            // label_formaobucheniya
            // 
            this.label_formaobucheniya.AutoSize = true;
            this.label_formaobucheniya.Location = new System.Drawing.Point(19, 147);
            this.label_formaobucheniya.Name = "label_formaobucheniya";
            this.label_formaobucheniya.Size = new System.Drawing.Size(96, 13);
            this.label_formaobucheniya.TabIndex = 6;
            this.label_formaobucheniya.Text = "Форма обучения:";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Location = new System.Drawing.Point(12, 27);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1218, 488);
            this.tabControl1.TabIndex = 7;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.comboBox_godnachalapodgotovki);
            this.tabPage1.Controls.Add(this.comboBox_formaobucheniya);
            this.tabPage1.Controls.Add(this.comboBox_programma);
            this.tabPage1.Controls.Add(this.comboBox_profil);
            this.tabPage1.Controls.Add(this.comboBox_napravlenie);
            this.tabPage1.Controls.Add(this.label_godnachalapodgotovki);
            this.tabPage1.Controls.Add(this.label_uroven);
            this.tabPage1.Controls.Add(this.label_formaobucheniya);
            this.tabPage1.Controls.Add(this.comboBox_uroven);
            this.tabPage1.Controls.Add(this.label_programma);
            this.tabPage1.Controls.Add(this.label_napravlenie);
            this.tabPage1.Controls.Add(this.label_profil);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(1210, 462);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Общие сведения";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // comboBox_godnachalapodgotovki
            // 
            this.comboBox_godnachalapodgotovki.FormattingEnabled = true;
            this.comboBox_godnachalapodgotovki.Location = new System.Drawing.Point(256, 175);
            this.comboBox_godnachalapodgotovki.Name = "comboBox_godnachalapodgotovki";
            this.comboBox_godnachalapodgotovki.Size = new System.Drawing.Size(765, 21);
            this.comboBox_godnachalapodgotovki.TabIndex = 12;
            this.comboBox_godnachalapodgotovki.SelectionChangeCommitted += new System.EventHandler(this.comboBox_godnachalapodgotovki_SelectionChangeCommitted);
            // 
            // comboBox_formaobucheniya
            // 
            this.comboBox_formaobucheniya.FormattingEnabled = true;
            this.comboBox_formaobucheniya.Location = new System.Drawing.Point(256, 144);
            this.comboBox_formaobucheniya.Name = "comboBox_formaobucheniya";
            this.comboBox_formaobucheniya.Size = new System.Drawing.Size(765, 21);
            this.comboBox_formaobucheniya.TabIndex = 11;
            this.comboBox_formaobucheniya.SelectionChangeCommitted += new System.EventHandler(this.comboBox_formaobucheniya_SelectionChangeCommitted);
            // 
            // comboBox_programma
            // 
            this.comboBox_programma.FormattingEnabled = true;
            this.comboBox_programma.Location = new System.Drawing.Point(256, 112);
            this.comboBox_programma.Name = "comboBox_programma";
            this.comboBox_programma.Size = new System.Drawing.Size(765, 21);
            this.comboBox_programma.TabIndex = 10;
            this.comboBox_programma.SelectionChangeCommitted += new System.EventHandler(this.comboBox_programma_SelectionChangeCommitted);
            // 
            // comboBox_profil
            // 
            this.comboBox_profil.FormattingEnabled = true;
            this.comboBox_profil.Location = new System.Drawing.Point(256, 82);
            this.comboBox_profil.Name = "comboBox_profil";
            this.comboBox_profil.Size = new System.Drawing.Size(765, 21);
            this.comboBox_profil.TabIndex = 9;
            this.comboBox_profil.SelectionChangeCommitted += new System.EventHandler(this.comboBox_profil_SelectionChangeCommitted);
            // 
            // comboBox_napravlenie
            // 
            this.comboBox_napravlenie.FormattingEnabled = true;
            this.comboBox_napravlenie.Location = new System.Drawing.Point(256, 55);
            this.comboBox_napravlenie.Name = "comboBox_napravlenie";
            this.comboBox_napravlenie.Size = new System.Drawing.Size(765, 21);
            this.comboBox_napravlenie.TabIndex = 8;
            this.comboBox_napravlenie.SelectionChangeCommitted += new System.EventHandler(this.comboBox_napravlenie_SelectionChangeCommitted);
            // 
            // label_godnachalapodgotovki
            // 
            this.label_godnachalapodgotovki.AutoSize = true;
            this.label_godnachalapodgotovki.Location = new System.Drawing.Point(20, 178);
            this.label_godnachalapodgotovki.Name = "label_godnachalapodgotovki";
            this.label_godnachalapodgotovki.Size = new System.Drawing.Size(127, 13);
            this.label_godnachalapodgotovki.TabIndex = 7;
            this.label_godnachalapodgotovki.Text = "Год начала подготовки:";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.dataGridView_disciplines);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(1210, 462);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Учебные дисциплины";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // dataGridView_disciplines
            // 
            this.dataGridView_disciplines.AllowDrop = true;
            this.dataGridView_disciplines.AutoGenerateColumns = false;
            this.dataGridView_disciplines.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_disciplines.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.idDataGridViewTextBoxColumn,
            this.nameDataGridViewTextBoxColumn,
            this.rpfilenameDataGridViewTextBoxColumn,
            this.fosfilenameDataGridViewTextBoxColumn});
            this.dataGridView_disciplines.DataSource = this.dataTableDisciplinesBindingSource;
            this.dataGridView_disciplines.Location = new System.Drawing.Point(9, 9);
            this.dataGridView_disciplines.Name = "dataGridView_disciplines";
            this.dataGridView_disciplines.Size = new System.Drawing.Size(1198, 450);
            this.dataGridView_disciplines.TabIndex = 0;
            this.dataGridView_disciplines.RowHeadersWidthChanged += new System.EventHandler(this.dataGridView_disciplines_RowHeadersWidthChanged);
            this.dataGridView_disciplines.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_disciplines_CellMouseEnter);
            this.dataGridView_disciplines.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_disciplines_CellMouseLeave);
            this.dataGridView_disciplines.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.dataGridView_disciplines_ColumnWidthChanged);
            this.dataGridView_disciplines.CurrentCellChanged += new System.EventHandler(this.dataGridView_disciplines_CurrentCellChanged);
            this.dataGridView_disciplines.RowHeightChanged += new System.Windows.Forms.DataGridViewRowEventHandler(this.dataGridView_disciplines_RowHeightChanged);
            this.dataGridView_disciplines.Scroll += new System.Windows.Forms.ScrollEventHandler(this.dataGridView_disciplines_Scroll);
            this.dataGridView_disciplines.DragDrop += new System.Windows.Forms.DragEventHandler(this.dataGridView_disciplines_DragDrop);
            this.dataGridView_disciplines.DragEnter += new System.Windows.Forms.DragEventHandler(this.dataGridView_disciplines_DragEnter);
            this.dataGridView_disciplines.DragOver += new System.Windows.Forms.DragEventHandler(this.dataGridView_disciplines_DragOver);
            this.dataGridView_disciplines.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dataGridView_disciplines_MouseDown);
            this.dataGridView_disciplines.MouseMove += new System.Windows.Forms.MouseEventHandler(this.dataGridView_disciplines_MouseMove);
            // 
            // idDataGridViewTextBoxColumn
            // 
            this.idDataGridViewTextBoxColumn.DataPropertyName = "id";
            this.idDataGridViewTextBoxColumn.Frozen = true;
            this.idDataGridViewTextBoxColumn.HeaderText = "Код";
            this.idDataGridViewTextBoxColumn.Name = "idDataGridViewTextBoxColumn";
            this.idDataGridViewTextBoxColumn.ToolTipText = "Код дисциплины";
            // 
            // nameDataGridViewTextBoxColumn
            // 
            this.nameDataGridViewTextBoxColumn.DataPropertyName = "name";
            this.nameDataGridViewTextBoxColumn.Frozen = true;
            this.nameDataGridViewTextBoxColumn.HeaderText = "Наименование дисциплины";
            this.nameDataGridViewTextBoxColumn.Name = "nameDataGridViewTextBoxColumn";
            this.nameDataGridViewTextBoxColumn.ToolTipText = "Наименование дисциплины";
            this.nameDataGridViewTextBoxColumn.Width = 400;
            // 
            // rpfilenameDataGridViewTextBoxColumn
            // 
            this.rpfilenameDataGridViewTextBoxColumn.DataPropertyName = "rpfilename";
            this.rpfilenameDataGridViewTextBoxColumn.HeaderText = "Рабочая программа";
            this.rpfilenameDataGridViewTextBoxColumn.Name = "rpfilenameDataGridViewTextBoxColumn";
            this.rpfilenameDataGridViewTextBoxColumn.ToolTipText = "Имя файла рабочей программы";
            this.rpfilenameDataGridViewTextBoxColumn.Width = 300;
            // 
            // fosfilenameDataGridViewTextBoxColumn
            // 
            this.fosfilenameDataGridViewTextBoxColumn.DataPropertyName = "fosfilename";
            this.fosfilenameDataGridViewTextBoxColumn.HeaderText = "Фонд оценочных средств";
            this.fosfilenameDataGridViewTextBoxColumn.Name = "fosfilenameDataGridViewTextBoxColumn";
            this.fosfilenameDataGridViewTextBoxColumn.ToolTipText = "Имя файла фонда оценочных средств (ФОС)";
            this.fosfilenameDataGridViewTextBoxColumn.Width = 300;
            // 
            // dataTableDisciplinesBindingSource
            // 
            this.dataTableDisciplinesBindingSource.DataMember = "DataTableDisciplines";
            this.dataTableDisciplinesBindingSource.DataSource = this.dataSetUchebPlan;
            // 
            // dataSetUchebPlan
            // 
            this.dataSetUchebPlan.DataSetName = "DataSetUchebPlan";
            this.dataSetUchebPlan.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.dataGridView_pract);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(1210, 462);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Практики";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // dataGridView_pract
            // 
            this.dataGridView_pract.AutoGenerateColumns = false;
            this.dataGridView_pract.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_pract.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.idDataGridViewTextBoxColumn1,
            this.nameDataGridViewTextBoxColumn1,
            this.rpfilenameDataGridViewTextBoxColumn1,
            this.fosfilenameDataGridViewTextBoxColumn1});
            this.dataGridView_pract.DataMember = "DataTablePract";
            this.dataGridView_pract.DataSource = this.dataSetUchebPlan;
            this.dataGridView_pract.Location = new System.Drawing.Point(3, 3);
            this.dataGridView_pract.Name = "dataGridView_pract";
            this.dataGridView_pract.Size = new System.Drawing.Size(1204, 456);
            this.dataGridView_pract.TabIndex = 0;
            this.dataGridView_pract.RowHeadersWidthChanged += new System.EventHandler(this.dataGridView_pract_RowHeadersWidthChanged);
            this.dataGridView_pract.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_pract_CellMouseEnter);
            this.dataGridView_pract.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_pract_CellMouseLeave);
            this.dataGridView_pract.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.dataGridView_pract_ColumnWidthChanged);
            this.dataGridView_pract.CurrentCellChanged += new System.EventHandler(this.dataGridView_pract_CurrentCellChanged);
            this.dataGridView_pract.RowHeightChanged += new System.Windows.Forms.DataGridViewRowEventHandler(this.dataGridView_pract_RowHeightChanged);
            // 
            // idDataGridViewTextBoxColumn1
            // 
            this.idDataGridViewTextBoxColumn1.DataPropertyName = "id";
            this.idDataGridViewTextBoxColumn1.HeaderText = "Код";
            this.idDataGridViewTextBoxColumn1.Name = "idDataGridViewTextBoxColumn1";
            // 
            // nameDataGridViewTextBoxColumn1
            // 
            this.nameDataGridViewTextBoxColumn1.DataPropertyName = "name";
            this.nameDataGridViewTextBoxColumn1.HeaderText = "Наименование";
            this.nameDataGridViewTextBoxColumn1.Name = "nameDataGridViewTextBoxColumn1";
            this.nameDataGridViewTextBoxColumn1.Width = 400;
            // 
            // rpfilenameDataGridViewTextBoxColumn1
            // 
            this.rpfilenameDataGridViewTextBoxColumn1.DataPropertyName = "rpfilename";
            this.rpfilenameDataGridViewTextBoxColumn1.HeaderText = "Рабочая программа";
            this.rpfilenameDataGridViewTextBoxColumn1.Name = "rpfilenameDataGridViewTextBoxColumn1";
            this.rpfilenameDataGridViewTextBoxColumn1.Width = 300;
            // 
            // fosfilenameDataGridViewTextBoxColumn1
            // 
            this.fosfilenameDataGridViewTextBoxColumn1.DataPropertyName = "fosfilename";
            this.fosfilenameDataGridViewTextBoxColumn1.HeaderText = "Фонд оценочных средств";
            this.fosfilenameDataGridViewTextBoxColumn1.Name = "fosfilenameDataGridViewTextBoxColumn1";
            this.fosfilenameDataGridViewTextBoxColumn1.Width = 300;
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.dataGridView_gia);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(1210, 462);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "ГИА";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // dataGridView_gia
            // 
            this.dataGridView_gia.AutoGenerateColumns = false;
            this.dataGridView_gia.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_gia.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.idDataGridViewTextBoxColumn2,
            this.nameDataGridViewTextBoxColumn2,
            this.rpfilenameDataGridViewTextBoxColumn2,
            this.fosfilenameDataGridViewTextBoxColumn2});
            this.dataGridView_gia.DataMember = "DataTableGia";
            this.dataGridView_gia.DataSource = this.dataSetUchebPlan;
            this.dataGridView_gia.Location = new System.Drawing.Point(3, 3);
            this.dataGridView_gia.Name = "dataGridView_gia";
            this.dataGridView_gia.Size = new System.Drawing.Size(1204, 456);
            this.dataGridView_gia.TabIndex = 0;
            this.dataGridView_gia.RowHeadersWidthChanged += new System.EventHandler(this.dataGridView_gia_RowHeadersWidthChanged);
            this.dataGridView_gia.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_gia_CellMouseEnter);
            this.dataGridView_gia.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_gia_CellMouseLeave);
            this.dataGridView_gia.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.dataGridView_gia_ColumnWidthChanged);
            this.dataGridView_gia.CurrentCellChanged += new System.EventHandler(this.dataGridView_gia_CurrentCellChanged);
            this.dataGridView_gia.RowHeightChanged += new System.Windows.Forms.DataGridViewRowEventHandler(this.dataGridView_gia_RowHeightChanged);
            // 
            // idDataGridViewTextBoxColumn2
            // 
            this.idDataGridViewTextBoxColumn2.DataPropertyName = "id";
            this.idDataGridViewTextBoxColumn2.HeaderText = "Код";
            this.idDataGridViewTextBoxColumn2.Name = "idDataGridViewTextBoxColumn2";
            // 
            // nameDataGridViewTextBoxColumn2
            // 
            this.nameDataGridViewTextBoxColumn2.DataPropertyName = "name";
            this.nameDataGridViewTextBoxColumn2.HeaderText = "Наименование";
            this.nameDataGridViewTextBoxColumn2.Name = "nameDataGridViewTextBoxColumn2";
            this.nameDataGridViewTextBoxColumn2.Width = 400;
            // 
            // rpfilenameDataGridViewTextBoxColumn2
            // 
            this.rpfilenameDataGridViewTextBoxColumn2.DataPropertyName = "rpfilename";
            this.rpfilenameDataGridViewTextBoxColumn2.HeaderText = "Рабочая программа";
            this.rpfilenameDataGridViewTextBoxColumn2.Name = "rpfilenameDataGridViewTextBoxColumn2";
            this.rpfilenameDataGridViewTextBoxColumn2.Width = 300;
            // 
            // fosfilenameDataGridViewTextBoxColumn2
            // 
            this.fosfilenameDataGridViewTextBoxColumn2.DataPropertyName = "fosfilename";
            this.fosfilenameDataGridViewTextBoxColumn2.HeaderText = "Фонд оценочных средств";
            this.fosfilenameDataGridViewTextBoxColumn2.Name = "fosfilenameDataGridViewTextBoxColumn2";
            this.fosfilenameDataGridViewTextBoxColumn2.Width = 300;
            // 
            // label_StartHelp
            // 
            this.label_StartHelp.AutoSize = true;
            this.label_StartHelp.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label_StartHelp.ForeColor = System.Drawing.Color.MediumBlue;
            this.label_StartHelp.Location = new System.Drawing.Point(50, 50);
            this.label_StartHelp.Name = "label_StartHelp";
            this.label_StartHelp.Size = new System.Drawing.Size(611, 24);
            this.label_StartHelp.TabIndex = 13;
            this.label_StartHelp.Text = "Для начала работы воспользуйтесь одной из команд меню \"Файл\"";
            // 
            // btnEllips
            // 
            this.btnEllips.Location = new System.Drawing.Point(384, 518);
            this.btnEllips.Name = "btnEllips";
            this.btnEllips.Size = new System.Drawing.Size(50, 19);
            this.btnEllips.TabIndex = 14;
            this.btnEllips.Text = "...";
            this.btnEllips.UseVisualStyleBackColor = true;
            this.btnEllips.Click += new System.EventHandler(this.btnEllips_Click);
            // 
            // FileImportGreenStarPLMXMLToolStripMenuItem
            // 
            this.FileImportGreenStarPLMXMLToolStripMenuItem.Name = "FileImportGreenStarPLMXMLToolStripMenuItem";
            this.FileImportGreenStarPLMXMLToolStripMenuItem.Size = new System.Drawing.Size(288, 22);
            this.FileImportGreenStarPLMXMLToolStripMenuItem.Text = "Импорт из \"зеленой звезды\" (.plm.xml)";
            this.FileImportGreenStarPLMXMLToolStripMenuItem.Click += new System.EventHandler(this.FileImportGreenStarPLMXMLToolStripMenuItem_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1242, 548);
            this.Controls.Add(this.btnEllips);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.label_StartHelp);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Form1";
            this.Text = "Подготовка данных учебного плана к выгрузке на сервер";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_disciplines)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableDisciplinesBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetUchebPlan)).EndInit();
            this.tabPage3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_pract)).EndInit();
            this.tabPage4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_gia)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem файлToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem FileNewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem FileOpenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem FileSaveToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem FileSaveAsToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem FileExitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem справкаToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem HelpReadToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem HelpAboutToolStripMenuItem;
        private System.Windows.Forms.ComboBox comboBox_uroven;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.ComboBox comboBox_godnachalapodgotovki;
        private System.Windows.Forms.ComboBox comboBox_formaobucheniya;
        private System.Windows.Forms.ComboBox comboBox_programma;
        private System.Windows.Forms.ComboBox comboBox_profil;
        private System.Windows.Forms.ComboBox comboBox_napravlenie;
        private System.Windows.Forms.Label label_StartHelp;
        private System.Windows.Forms.Label label_napravlenie;
        private System.Windows.Forms.Label label_profil;
        private System.Windows.Forms.Label label_programma;
        private System.Windows.Forms.Label label_formaobucheniya;
        private System.Windows.Forms.Label label_godnachalapodgotovki;
        private System.Windows.Forms.Label label_uroven;
        private System.Windows.Forms.DataGridView dataGridView_disciplines;
        private System.Windows.Forms.BindingSource dataTableDisciplinesBindingSource;
        public DataSetUchebPlan dataSetUchebPlan;
        private System.Windows.Forms.Button btnEllips;
        private System.Windows.Forms.DataGridViewTextBoxColumn semestrDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn formakontrolyaDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn zetDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn lekDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn labDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn practDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn samostDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn kontrolDataGridViewTextBoxColumn;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem FileImportBlueStarToolStripMenuItem;
        private System.Windows.Forms.DataGridView dataGridView_pract;
        private System.Windows.Forms.DataGridView dataGridView_gia;
        private System.Windows.Forms.DataGridViewTextBoxColumn idDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn rpfilenameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn fosfilenameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn idDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn rpfilenameDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn fosfilenameDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn idDataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn rpfilenameDataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn fosfilenameDataGridViewTextBoxColumn2;
        private System.Windows.Forms.ToolStripMenuItem FileImportGreenStarToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem FileImportGreenStarPLMXMLToolStripMenuItem;
    }
}
