/*
 * Tests importing plans from three external formats into Form1, and the two help menu items. Plx
 * builds a minimal .plx diffgram with one Планы element, which holds the year, a form code and a
 * title, and four ПланыСтроки rows. GreenStar builds a .plax or .plm.xml document whose title
 * carries the profile name in the second or third developer entry. The expected tables show how
 * rows are split by id prefix: Б1 goes to disciplines, Б2 to practices and Б3 to ГИА. The grouping
 * row Б1.В.ДВ.01 is expected to be left out.
 */
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using UchPlanToXML;
using Xunit;

public class ImportTests {
    /// <summary>
    /// The row ids in row order, for comparing whole tables at once.
    /// </summary>
    static string[] Ids(DataTable table) {
        return table.Rows.Cast<DataRow>().Select(row => (string)row["id"]).ToArray();
    }

    const string Plx =
        "<Документ><diffgr:diffgram xmlns:diffgr=\"urn:schemas-microsoft-com:xml-diffgram-v1\"><dsMMISDB xmlns=\"http://tempuri.org/dsMMISDB.xsd\">" +
        "<Планы ГодНачалаПодготовки=\"2017\" КодФормыОбучения=\"1\" НомерФГОС=\"955\" ДатаГОСа=\"2016-02-03T00:00:00+03:00\" НомПротокСовета=\"5\" ДатаУтверСоветом=\"2017-03-30T00:00:00+03:00\" " +
        "Титул=\"13.03.02 Электроэнергетика и электротехника Профиль подготовки &quot;Электроснабжение&quot;\" />" +
        "<ПланыСтроки ДисциплинаКод=\"Б1.Б.01\" Дисциплина=\"История\" />" +
        "<ПланыСтроки ДисциплинаКод=\"Б1.В.ДВ.01\" Дисциплина=\"Дисциплины по выбору Б1.В.ДВ.1\" />" +
        "<ПланыСтроки ДисциплинаКод=\"Б2.У.01\" Дисциплина=\"Учебная практика\" />" +
        "<ПланыСтроки ДисциплинаКод=\"Б3.Б.01\" Дисциплина=\"Защита ВКР\" />" +
        "</dsMMISDB></diffgr:diffgram></Документ>";

    [Fact]
    public void PlxAsksForProgrammeAndFillsPlan() {
        Ui.Run(form => {
            File.WriteAllText("plan.plx", Plx);
            string asked = null;
            // The .plx title names no programme, so after the file dialog a FormUserInput asks for
            // one. The test records the list and picks index 2, "Прикладной бакалавриат"; index 0
            // is the placeholder.
            Ui.Answer(() => Ui.Click(form, "FileImportBlueStarToolStripMenuItem"), Ui.File(Path.GetFullPath("plan.plx")), dialog => {
                ComboBox choice = ((FormUserInput)dialog).comboBox_UserChoosing;
                asked = string.Join(";", choice.Items.Cast<string>());
                choice.SelectedIndex = 2;
                Ui.Ok(dialog);
            });
            Assert.Equal("---Выберите программу подготовки---;Академический бакалавриат;Прикладной бакалавриат", asked);
            // The fields must equal Ui.Bakalavriat: direction and profile come from the title, and
            // year 2017 from ГодНачалаПодготовки.
            Assert.Equal(Ui.Bakalavriat, Ui.Fields(form));
            Assert.Equal(new[] { "Б1.Б.01" }, Ids(form.dataSetUchebPlan.DataTableDisciplines));
            Assert.Equal(new[] { "Б2.У.01" }, Ids(form.dataSetUchebPlan.DataTablePract));
            Assert.Equal(new[] { "Б3.Б.01" }, Ids(form.dataSetUchebPlan.DataTableGia));
        });
    }

    /// <summary>
    /// With format "plax" the profile is in the second developer entry; otherwise the second is
    /// empty and the profile is in the third.
    /// </summary>
    static string GreenStar(string format, string profileName, string year) {
        string title = "<Титул ГодНачалаПодготовки=\"" + year + "\" ПоследнийШифр=\"23.05.01\"><a /><b /><c /><Разработчики><x Название=\"\" />" +
            (format == "plax" ? "<y Название=\"" + profileName + "\" />" : "<y Название=\"\" /><z Название=\"" + profileName + "\" />") + "</Разработчики></Титул>";
        return "<Документ ФормаОбучения=\"очная\"><План>" + title + "<СтрокиПлана>" +
            "<Строка НовИдДисциплины=\"Б1.О.01\" Дис=\"История\" />" +
            "<Строка ТипПрактики=\"Учебная\" ИдетификаторДисциплины=\"Б2.О.01(У)\" Дис=\"Учебная практика\" />" +
            "</СтрокиПлана></План></Документ>";
    }

    /// <summary>
    /// The two profile spellings, with quotes or after a colon, must both give "Автомобили и
    /// тракторы".
    /// </summary>
    [Theory]
    [InlineData("FileImportGreenStarToolStripMenuItem", "plan.plax", "plax", "Специализация &quot;Автомобили и тракторы&quot;", "2017")]
    [InlineData("FileImportGreenStarPLMXMLToolStripMenuItem", "plan.plm.xml", "plm", "Специализация: Автомобили и тракторы", "2020")]
    public void GreenStarFillsPlan(string menuItem, string file, string format, string profileName, string year) {
        Ui.Run(form => {
            File.WriteAllText(file, GreenStar(format, profileName, year));
            var dialogs = Ui.Answer(() => Ui.Click(form, menuItem), Ui.File(Path.GetFullPath(file)));
            // Only the file dialog appears: no programme question is asked, and the programme
            // field reads "-".
            Assert.Single(dialogs);
            // Code 23.05.01 is expected to give the specialist level and the full direction name,
            // "очная" to give "Очная", and the year to come from the title.
            Assert.Equal(new[] { "Высшее образование - специалитет", "23.05.01 — Наземные транспортно–технологические средства", "Автомобили и тракторы", "-", "Очная", year },
                Ui.Fields(form));
            Assert.Equal(new[] { "Б1.О.01" }, Ids(form.dataSetUchebPlan.DataTableDisciplines));
            Assert.Equal(new[] { "Б2.О.01(У)" }, Ids(form.dataSetUchebPlan.DataTablePract));
        });
    }

    [Fact]
    public void ImportOfOtherFileShowsError() {
        Ui.Run(form => {
            File.WriteAllText("plan.plx", "not a plan");
            // Content that is not XML gives the file dialog followed by an error box containing
            // the read error.
            var dialogs = Ui.Answer(() => Ui.Click(form, "FileImportBlueStarToolStripMenuItem"), Ui.File(Path.GetFullPath("plan.plx")), Ui.Ok);
            Assert.Equal(2, dialogs.Count);
            Assert.Contains("Error: Could not read file from disk.", dialogs[1]);
        });
    }
}

public class HelpTests {
    [Fact]
    public void AboutShowsNameAndVersion() {
        Ui.Run(form => {
            string shown = null;
            Ui.Answer(() => Ui.Click(form, "HelpAboutToolStripMenuItem"), dialog => {
                shown = string.Join(";", dialog.Controls.OfType<Label>().Select(label => label.Text));
                Ui.Ok(dialog);
            });
            // The about box labels show the product name and version taken from the assembly.
            Assert.Contains("Подготовка данных учебного плана к выгрузке на сервер", shown);
            Assert.Contains("Версия 2020.1.0.0", shown);
        });
    }

    [Fact]
    public void ViewHelpShowsHowToWork() {
        Ui.Run(form => {
            // Help is a single message box titled "Справка", which also names the export/<имя
            // плана> folder.
            var dialogs = Ui.Answer(() => Ui.Click(form, "HelpReadToolStripMenuItem"), Ui.Ok);
            Assert.Single(dialogs);
            Assert.Contains("Справка: 1. Начните с меню \"Файл\"", dialogs[0]);
            Assert.Contains("export/<имя плана>", dialogs[0]);
        });
    }
}
