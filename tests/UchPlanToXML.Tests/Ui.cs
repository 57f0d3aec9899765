/*
 * Drives Form1 from tests as a user would, using reflection on its fields and protected event
 * methods. Run gives each test a fresh STA thread, a new temporary working folder and a shown
 * window. It rethrows any failure on the caller's thread. Answer is the central helper. Its 50 ms
 * timer ticks inside the nested message loop of any modal dialog the action opens, and each new
 * dialog gets the next answer or is closed. Test parallelism is disabled because Run changes the
 * process-wide current directory.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using UchPlanToXML;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Ведёт Form1 так, как её ведёт программа: показанное окно, его меню, списки и диалоги
static class Ui {
    // Тест идёт на своём потоке, в новой рабочей папке, с показанным главным окном
    public static void Run(Action<Form1> test) {
        Exception error = null;
        // Windows Forms dialogs and drag and drop need a single-threaded apartment thread, so each
        // test gets its own.
        Thread thread = new Thread(() => {
            try {
                Directory.SetCurrentDirectory(Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "uchplan-" + Guid.NewGuid().ToString("N"))).FullName);
                using (Form1 form = new Form1()) {
                    form.Show();
                    test(form);
                }
            } catch (Exception ex) { error = ex; }
        });
        thread.SetApartmentState(ApartmentState.STA);
        thread.Start();
        thread.Join();
        // Capture().Throw rethrows on the test thread with the original stack trace.
        if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
    }

    public static T Get<T>(Form1 form, string name) {
        // Private fields are found by name too; a wrong name makes GetField return null and fails
        // with a NullReferenceException.
        return (T)typeof(Form1).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(form);
    }

    public static void Click(Form1 form, string menuItem) {
        Get<ToolStripMenuItem>(form, menuItem).PerformClick();
    }

    // Выбор пункта списка пользователем: SelectedIndex и событие SelectionChangeCommitted
    public static void Commit(Form1 form, string comboBox, string item) {
        ComboBox box = Get<ComboBox>(form, comboBox);
        // FindStringExact gives -1 for a missing item, so a typo fails at the assert. Setting
        // SelectedIndex alone does not fire SelectionChangeCommitted, so it is raised by hand.
        box.SelectedIndex = box.FindStringExact(item);
        Assert.NotEqual(-1, box.SelectedIndex);
        Raise(box, "OnSelectionChangeCommitted", EventArgs.Empty);
    }

    public static void Raise(Control control, string onEvent, EventArgs e) {
        // The lookup is limited to non-public instance methods, which fits the protected On*
        // handlers.
        control.GetType().GetMethod(onEvent, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { e });
    }

    public static string Selected(Form1 form, string comboBox) {
        ComboBox box = Get<ComboBox>(form, comboBox);
        // A hidden box gives null, so Fields shows fields not yet reached as null.
        return box.Visible ? (string)box.SelectedItem : null;
    }

    // Шесть полей "Общих сведений", по порядку
    public static readonly string[] Boxes = { "comboBox_uroven", "comboBox_napravlenie", "comboBox_profil", "comboBox_programma", "comboBox_formaobucheniya", "comboBox_godnachalapodgotovki" };

    // Таблицы вкладок 1-3: дисциплины, практики, ГИА
    public static readonly string[] Grids = { "dataGridView_disciplines", "dataGridView_pract", "dataGridView_gia" };

    public static string[] Fields(Form1 form) {
        return Boxes.Select(box => Selected(form, box)).ToArray();
    }

    public static void NewPlan(Form1 form, params string[] items) {
        Click(form, "FileNewToolStripMenuItem");
        for (int i = 0; i < items.Length; i++) {
            // Each box must already be visible, which proves the previous commit revealed it.
            Assert.True(Get<ComboBox>(form, Boxes[i]).Visible);
            Commit(form, Boxes[i], items[i]);
        }
    }

    public static readonly string[] Bakalavriat = { "Высшее образование - бакалавриат", "13.03.02 — Электроэнергетика и электротехника", "Электроснабжение", "Прикладной бакалавриат", "Очная", "2017" };

    // Отвечает на модальные окна, открытые действием, по очереди; лишние закрывает. Возвращает их заголовки и тексты
    public static List<string> Answer(Action action, params Action<Form>[] answers) {
        List<Form> seen = new List<Form>();
        List<string> texts = new List<string>();
        Exception error = null;
        System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
        timer.Tick += (s, e) => {
            // seen keeps a dialog that is still open from being handled again on the next tick.
            Form modal = Application.OpenForms.Cast<Form>().ToArray().FirstOrDefault(f => f.Modal && f.Visible && !seen.Contains(f));
            if (modal == null) return;
            seen.Add(modal);
            // MessageBox в Mono — форма, её текст в поле msgbox_text
            FieldInfo messageText = modal.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
            // Non-message forms have no msgbox_text field and record only their title followed by
            // ": ".
            texts.Add(modal.Text + ": " + (messageText == null ? "" : messageText.GetValue(modal)));
            try {
                // Answers go by order of appearance. For example, with Ui.File(path) alone, the
                // file dialog is answered and a following error box is closed but still recorded.
                if (seen.Count <= answers.Length) answers[seen.Count - 1](modal);
                else modal.Close();
            } catch (Exception ex) {
                // The failure is stored and the dialog closed so that action can return; the
                // failure is rethrown afterwards.
                error = ex;
                modal.Close();
            }
        };
        timer.Start();
        // Ticks run only while messages are pumped, that is inside the modal loops the action
        // opens. The timer is disposed even if the action throws.
        try { action(); } finally { timer.Dispose(); }
        if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
        return texts;
    }

    // Поле имени файла в диалоге выбора файла Mono
    public static ComboBox FileNameBox(Form dialog) {
        // Picks the first editable DropDown combo box, which is the name field in the Mono file
        // dialog.
        return dialog.Controls.OfType<ComboBox>().First(box => box.DropDownStyle == ComboBoxStyle.DropDown);
    }

    // Ответ диалогу выбора файла: имя файла в поле и кнопка "Открыть"/"Сохранить"
    public static Action<Form> File(string path) {
        return dialog => {
            FileNameBox(dialog).Text = path;
            // The dialog's accept button acts as "Open" or "Save".
            dialog.AcceptButton.PerformClick();
        };
    }

    public static void Ok(Form dialog) {
        // Works for message boxes, the about box and FormUserInput, since each has an accept
        // button.
        dialog.AcceptButton.PerformClick();
    }
}
