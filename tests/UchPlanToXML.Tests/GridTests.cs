/*
 * Tests the grid features of Form1. The first test covers the shared ellipsis button, which copies
 * a chosen PDF into the plan's export folder under a generated name. The second covers reordering
 * discipline rows by drag and drop. The expected copy names come from the row id plus rp.pdf or
 * fos.pdf, e.g. Б2.У.01 in the rp column gives b2u01rp.pdf. The folder 130302eepro17 is the same
 * name offered on save for the bachelor fields.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;

public class GridTests {
    [Fact]
    public void EllipsisCopiesPdfIntoPlanExportFolder() {
        Ui.Run(form => {
            // One button serves all three grids and is shown over the current file cell.
            Button ellips = Ui.Get<Button>(form, "btnEllips");
            File.WriteAllText("chosen.pdf", "%PDF-1.4");
            Ui.Click(form, "FileNewToolStripMenuItem");
            form.dataSetUchebPlan.DataTableDisciplines.Rows.Add("Б1.Б.01", "История");
            Ui.Get<TabControl>(form, "tabControl1").SelectedIndex = 1;
            DataGridView disciplines = Ui.Get<DataGridView>(form, "dataGridView_disciplines");
            disciplines.CurrentCell = disciplines[2, 0];
            // Before the common fields are filled, the button only shows an error and copies
            // nothing.
            Assert.Equal(new[] { "Ошибка!: Необходимо заполнить общие сведения!" }, Ui.Answer(() => ellips.PerformClick()));

            Ui.Get<TabControl>(form, "tabControl1").SelectedIndex = 0;
            Ui.NewPlan(form, Ui.Bakalavriat);
            form.dataSetUchebPlan.DataTableDisciplines.Rows.Add("Б1.В.ДВ.01.01", "Электрические машины");
            form.dataSetUchebPlan.DataTablePract.Rows.Add("Б2.У.01", "Учебная практика");
            form.dataSetUchebPlan.DataTableGia.Rows.Add("Б3.Б.01", "Защита ВКР");
            string[] names = { "b1vdv0101", "b2u01", "b3b01" };
            // For each tab and both file columns (2 is rp, 3 is fos), the button picks chosen.pdf.
            // The cell must then show the generated name, and the copy must hold the same bytes.
            for (int tab = 1; tab <= 3; tab++) {
                Ui.Get<TabControl>(form, "tabControl1").SelectedIndex = tab;
                DataGridView view = Ui.Get<DataGridView>(form, Ui.Grids[tab - 1]);
                foreach (int column in new[] { 2, 3 }) {
                    view.CurrentCell = view[column, 0];
                    Assert.True(ellips.Visible);
                    Ui.Answer(() => ellips.PerformClick(), Ui.File(Path.GetFullPath("chosen.pdf")));
                    string name = names[tab - 1] + (column == 2 ? "rp.pdf" : "fos.pdf");
                    Assert.Equal(name, view[column, 0].Value);
                    Assert.Equal("%PDF-1.4", File.ReadAllText(Path.Combine("export", "130302eepro17", name)));
                }
            }
        });
    }

    [Fact]
    public void DraggedDisciplineMovesInGridAndSavedFile() {
        Ui.Run(form => {
            Ui.NewPlan(form, Ui.Bakalavriat);
            foreach (string id in new[] { "A", "B", "C" })
                form.dataSetUchebPlan.DataTableDisciplines.Rows.Add(id, "Дисциплина " + id);
            Ui.Get<TabControl>(form, "tabControl1").SelectedIndex = 1;
            DataGridView view = Ui.Get<DataGridView>(form, "dataGridView_disciplines");

            // from is row 0's name cell and to is row 2's. There is no real mouse, so Raise calls
            // the protected On* handlers in the order a drag produces them.
            Rectangle from = view.GetCellDisplayRectangle(1, 0, false);
            Rectangle to = view.GetCellDisplayRectangle(1, 2, false);
            // Первая строка, взятая мышью, бросается в точку (x, y) таблицы
            void DragFirstRowTo(int x, int y) {
                Ui.Raise(view, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, from.X + 5, from.Y + 5, 0));
                Point drop = view.PointToScreen(new Point(x, y));
                // DragEventArgs takes screen coordinates, so the drop point is converted from grid
                // coordinates; the dragged data is the row object.
                DragEventArgs drag = new DragEventArgs(new DataObject(view.Rows[0]), 1, drop.X, drop.Y, DragDropEffects.Move, DragDropEffects.None);
                Ui.Raise(view, "OnDragEnter", drag);
                Ui.Raise(view, "OnDragOver", drag);
                Ui.Raise(view, "OnDragDrop", drag);
            }
            // Dropping row A on row C's cell moves it to index 2, giving the order B, C, A.
            DragFirstRowTo(to.X + 5, to.Y + 5);

            Assert.Equal(new object[] { "B", "C", "A" }, Enumerable.Range(0, 3).Select(row => view[0, row].Value));
            // The saved file keeps the grid order, so the reordering reached the data table.
            Ui.Answer(() => Ui.Click(form, "FileSaveToolStripMenuItem"), Ui.File(Path.GetFullPath("plan.xml")));
            // DataGridView в Mono сам добавляет пустую строку, когда показана вкладка: перенесённые строки идут первыми
            Assert.Equal(new[] { "B", "C", "A" }, XDocument.Load("plan.xml").Root.Elements("discipline").Select(e => e.Element("id").Value).Take(3));

            // Брошенная ниже строк, строка остаётся на месте
            DragFirstRowTo(to.X + 5, view.Height - 5);
            // A drop below every row finds no target row, so the order stays B, C, A.
            Assert.Equal(new object[] { "B", "C", "A" }, Enumerable.Range(0, 3).Select(row => view[0, row].Value));
        });
    }
}
