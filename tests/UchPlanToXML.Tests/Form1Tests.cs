/*
 * Tests Form1 end to end through Ui: the start screen, building a plan field by field, Save, Save
 * As, Open, New and Exit. PlanFileTests.Read flattens a saved XML file into one string, which is
 * the values of the common element joined by ';', then '|', then each later element written as
 * name:child=value pairs. That string is compared with Saved. FillPlan gives each test the same
 * plan: the Ui.Bakalavriat fields plus one row in each table, one added through a typed row and
 * two added by column position. Each test runs in a fresh temporary folder, so file checks start
 * from an empty directory.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using UchPlanToXML;
using Xunit;

public class Form1Tests {
    [Fact]
    public void StartShowsHintOnly() {
        Ui.Run(form => {
            // Before any plan exists, only the hint label is shown; the tab control is hidden and
            // both save items are disabled.
            Assert.True(Ui.Get<Label>(form, "label_StartHelp").Visible);
            Assert.False(Ui.Get<TabControl>(form, "tabControl1").Visible);
            Assert.False(Ui.Get<ToolStripMenuItem>(form, "FileSaveToolStripMenuItem").Enabled);
            Assert.False(Ui.Get<ToolStripMenuItem>(form, "FileSaveAsToolStripMenuItem").Enabled);
        });
    }

    [Fact]
    public void NewOpensEachFieldInTurnAndYearNamesPlan() {
        Ui.Run(form => {
            Ui.NewPlan(form);
            // Saving before the common fields are filled shows one error box, answered with OK;
            // Answer returns its title and text joined by ": ".
            var refused = Ui.Answer(() => Ui.Click(form, "FileSaveToolStripMenuItem"), Ui.Ok);
            Assert.Equal(new[] { "Ошибка!: Необходимо заполнить общие сведения!" }, refused);
            Assert.True(Ui.Get<TabControl>(form, "tabControl1").Visible);
            // Each combo box is checked to be visible, and the next one hidden, before value i is
            // committed, so the fields open strictly one after another.
            for (int i = 0; i < Ui.Boxes.Length; i++) {
                Assert.True(Ui.Get<ComboBox>(form, Ui.Boxes[i]).Visible);
                if (i + 1 < Ui.Boxes.Length) Assert.False(Ui.Get<ComboBox>(form, Ui.Boxes[i + 1]).Visible);
                Ui.Commit(form, Ui.Boxes[i], Ui.Bakalavriat[i]);
            }
            string offered = null;
            // The save dialog offers a name built from the plan fields, "130302eepro17" for the
            // bachelor values; the test overwrites it with a full path, so only plan.xml is
            // written.
            Ui.Answer(() => Ui.Click(form, "FileSaveToolStripMenuItem"), dialog => {
                offered = Ui.FileNameBox(dialog).Text;
                Ui.File(Path.GetFullPath("plan.xml"))(dialog);
            });
            Assert.Equal("130302eepro17", offered);
            Assert.True(File.Exists("plan.xml"));
            Assert.False(File.Exists("130302eepro17"));

            // Starting a second plan with the specialist level and the "-" programme still reaches
            // the year box after five commits.
            Ui.NewPlan(form, "Высшее образование - специалитет", "23.05.01 — Наземные транспортно–технологические средства", "Автомобили и тракторы", "-", "Очная");
            Assert.True(Ui.Get<ComboBox>(form, "comboBox_godnachalapodgotovki").Visible);
        });
    }
}

public class PlanFileTests {
    static string Read(string file) {
        XElement plan = XDocument.Load(file).Root;
        // Skip(1) assumes common is the first child; each later element's children are listed with
        // empty values kept as "name=".
        return string.Join(";", plan.Element("common").Elements().Select(e => e.Value)) + "|" +
            string.Join(";", plan.Elements().Skip(1).Select(e => e.Name + ":" + string.Join(",", e.Elements().Select(f => f.Name + "=" + f.Value))));
    }

    /// <summary>
    /// Saved is the expected Read result for FillPlan's plan; unset file columns appear as empty
    /// values, e.g. "fosfilename=".
    /// </summary>
    const string Saved = "Высшее образование - бакалавриат;13.03.02 — Электроэнергетика и электротехника;Электроснабжение;Прикладной бакалавриат;Очная;2017|" +
        "discipline:id=Б1.Б.01,name=История,rpfilename=b1b01rp.pdf,fosfilename=;pract:id=Б2.У.01,name=Учебная практика,rpfilename=,fosfilename=;gia:id=Б3.Б.01,name=Защита ВКР,rpfilename=,fosfilename=";

    static void FillPlan(Form1 form) {
        Ui.NewPlan(form, Ui.Bakalavriat);
        DataSetUchebPlan data = form.dataSetUchebPlan;
        // The cast works because the table overrides NewRowFromBuilder; fosfilename is left unset
        // here.
        DataSetUchebPlan.DataTableDisciplinesRow discipline = (DataSetUchebPlan.DataTableDisciplinesRow)data.DataTableDisciplines.NewRow();
        discipline.id = "Б1.Б.01";
        discipline.name = "История";
        discipline.rpfilename = "b1b01rp.pdf";
        data.DataTableDisciplines.Rows.Add(discipline);
        // Two values fill id and name by column order; both file columns stay unset.
        data.DataTablePract.Rows.Add("Б2.У.01", "Учебная практика");
        data.DataTableGia.Rows.Add("Б3.Б.01", "Защита ВКР");
    }

    [Fact]
    public void GridsShowRowsAndTypedValuesReachDataSet() {
        Ui.Run(form => {
            FillPlan(form);
            // Tabs 1 to 3 hold the discipline, practice and ГИА grids, so the first cell of each
            // starts with Б1, Б2, Б3. Text typed into column 3 must reach fosfilename of the data
            // row once EndEdit runs.
            for (int tab = 1; tab <= 3; tab++) {
                Ui.Get<TabControl>(form, "tabControl1").SelectedIndex = tab;
                DataGridView view = Ui.Get<DataGridView>(form, Ui.Grids[tab - 1]);
                Assert.StartsWith("Б" + tab, (string)view[0, 0].Value);
                view.CurrentCell = view[3, 0];
                view.BeginEdit(true);
                view.EditingControl.Text = "fos" + tab + ".pdf";
                view.EndEdit();
            }
            Assert.Equal("fos1.pdf", ((DataSetUchebPlan.PlanRow)form.dataSetUchebPlan.DataTableDisciplines.Rows[0]).fosfilename);
            Assert.Equal("fos2.pdf", ((DataSetUchebPlan.PlanRow)form.dataSetUchebPlan.DataTablePract.Rows[0]).fosfilename);
            Assert.Equal("fos3.pdf", ((DataSetUchebPlan.PlanRow)form.dataSetUchebPlan.DataTableGia.Rows[0]).fosfilename);
        });
    }

    [Fact]
    public void SaveAsksForFileOnceAndKeepsIt() {
        Ui.Run(form => {
            FillPlan(form);
            // Диалог закрыт без выбора: файла нет, и следующее сохранение снова спрашивает
            Assert.Single(Ui.Answer(() => Ui.Click(form, "FileSaveToolStripMenuItem")));
            Assert.Empty(Directory.GetFiles("."));

            string file = Path.GetFullPath("plan.xml");
            // Once a file is chosen, it is kept: the next Save, after the ГИА rows are cleared,
            // shows no dialog and overwrites plan.xml without the gia element.
            Assert.Single(Ui.Answer(() => Ui.Click(form, "FileSaveToolStripMenuItem"), Ui.File(file)));
            Assert.Equal(Saved, Read(file));
            form.dataSetUchebPlan.DataTableGia.Rows.Clear();
            Assert.Empty(Ui.Answer(() => Ui.Click(form, "FileSaveToolStripMenuItem")));
            Assert.Equal(Saved.Substring(0, Saved.IndexOf(";gia:")), Read(file));
        });
    }

    [Fact]
    public void SaveAsWritesPlanToChosenFile() {
        Ui.Run(form => {
            FillPlan(form);
            string file = Path.GetFullPath("plan.xml");
            Ui.Answer(() => Ui.Click(form, "FileSaveAsToolStripMenuItem"), Ui.File(file));
            Assert.Equal(Saved, Read(file));
        });
    }

    [Fact]
    public void OpenRestoresSavedPlanAndRejectsOtherFiles() {
        Ui.Run(form => {
            FillPlan(form);
            string file = Path.GetFullPath("plan.xml");
            Ui.Answer(() => Ui.Click(form, "FileSaveAsToolStripMenuItem"), Ui.File(file));

            // A second window opens the saved file; the fields and rows come back, and the unset
            // fosfilename now reads back as "".
            using (Form1 opened = new Form1()) {
                opened.Show();
                Ui.Answer(() => Ui.Click(opened, "FileOpenToolStripMenuItem"), Ui.File(file));
                Assert.Equal(Ui.Bakalavriat, Ui.Fields(opened));
                Assert.Equal(new[] { "Б1.Б.01", "История", "b1b01rp.pdf", "" }, opened.dataSetUchebPlan.DataTableDisciplines.Rows[0].ItemArray);
                Assert.Equal("Б2.У.01", opened.dataSetUchebPlan.DataTablePract.Rows[0]["id"]);
                Assert.Equal("Б3.Б.01", opened.dataSetUchebPlan.DataTableGia.Rows[0]["id"]);
                // Saving an opened plan writes back to that file without asking, and a changed
                // year alters only the year in the file.
                Ui.Click(opened, "FileSaveToolStripMenuItem");
                Assert.Equal(Saved, Read(file));
                Ui.Commit(opened, "comboBox_godnachalapodgotovki", "2016");
                Ui.Click(opened, "FileSaveToolStripMenuItem");
                Assert.Equal(Saved.Replace(";2017|", ";2016|"), Read(file));

                // New empties all three tables and drops the remembered file, so the next Save
                // asks again and the closed dialog leaves plan.xml unchanged.
                Ui.Click(opened, "FileNewToolStripMenuItem");
                Assert.Equal(0, opened.dataSetUchebPlan.DataTableDisciplines.Rows.Count + opened.dataSetUchebPlan.DataTablePract.Rows.Count + opened.dataSetUchebPlan.DataTableGia.Rows.Count);
                Assert.Single(Ui.Answer(() => Ui.Click(opened, "FileSaveToolStripMenuItem")));
                Assert.Equal(Saved.Replace(";2017|", ";2016|"), Read(file));

                File.WriteAllText("other.xml", "<other/>");
                // An XML file that is not a plan produces the file dialog and then an error box.
                // The form then has no file, so Save asks again, and other.xml keeps its content.
                var messages = Ui.Answer(() => Ui.Click(opened, "FileOpenToolStripMenuItem"), Ui.File(Path.GetFullPath("other.xml")), Ui.Ok);
                Assert.Equal(2, messages.Count);
                Assert.Contains("Error: Could not read file from disk.", messages[1]);
                Assert.Single(Ui.Answer(() => Ui.Click(opened, "FileSaveToolStripMenuItem")));
                Assert.Equal("<other/>", File.ReadAllText("other.xml"));
            }
        });
    }

    [Fact]
    public void ExitClosesWindow() {
        Ui.Run(form => {
            // Exit disposes the window; the later dispose in Ui.Run has no further effect.
            Ui.Click(form, "FileExitToolStripMenuItem");
            Assert.True(form.IsDisposed);
        });
    }
}
