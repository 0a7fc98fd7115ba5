/*
 * Answers modal dialogs by polling Application.OpenForms on a WinForms timer, which keeps ticking
 * inside modal message loops. A visible form that was not open when the instance was made is
 * recorded in Shown and given the next queued answer, or is closed once the answers run out.
 * Create the instance before the call that opens the dialog, and dispose it to stop polling.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace HeaderFooterEditor.Tests
{
    /// <summary>
    /// モーダルダイアログにテストから答える。タイマーが開いているフォームを見回り、
    /// 新しく開いたフォームに順に答えを渡す。答えが尽きたら閉じる。
    /// </summary>
    internal sealed class Dialogs : IDisposable
    {
        private readonly Queue<Action<Form>> answers;
        private readonly List<Form> known;
        private readonly Timer timer = new Timer { Interval = 100 };

        /// <summary>
        /// 開いたダイアログの文言（メッセージボックスは本文、他はタイトル）
        /// </summary>
        public readonly List<string> Shown = new List<string>();

        public Dialogs(params Action<Form>[] answers)
        {
            this.answers = new Queue<Action<Form>>(answers);
            // Forms already open now, such as the main window, are never answered.
            known = Application.OpenForms.Cast<Form>().ToList();
            timer.Tick += Tick;
            timer.Start();
        }

        private void Tick(object sender, EventArgs e)
        {
            // 閉じるとコレクションが変わるので写しを回る
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                // Invisible forms are not marked known, so they are looked at again once they
                // show.
                if (known.Contains(form) || !form.Visible) continue;
                known.Add(form);
                // msgbox_text is looked up on the form's runtime type, and null means the form is
                // not a message box.
                FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                Shown.Add(text != null ? (string)text.GetValue(form) : form.Text);
                // 答えの中で開くダイアログにも答えられるよう、タイマーの外で答える
                Action<Form> answer = answers.Count > 0 ? answers.Dequeue() : f => f.Close();
                form.BeginInvoke((MethodInvoker)(() =>
                {
                    try { answer(form); }
                    catch (Exception ex) { Shown.Add("ERROR " + ex.Message); form.Close(); }
                }));
            }
        }

        public void Dispose()
        {
            timer.Dispose();
        }

        private static IEnumerable<Control> All(Control parent)
        {
            // Depth first, each parent before its children, so every nested control is searched.
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
        }

        /// <summary>
        /// 名前または文字でボタンを押す（Mono のメッセージボックスは Yes、No、OK）
        /// </summary>
        public static Action<Form> Press(string nameOrText)
        {
            // First throws when no button matches, which Tick turns into an ERROR entry.
            return form => All(form).OfType<Button>().First(b => b.Name == nameOrText || b.Text == nameOrText).PerformClick();
        }

        /// <summary>
        /// 一番上の入力欄（InputBox の文字、ファイルダイアログのファイル名）に書いてボタンを押す
        /// </summary>
        public static Action<Form> Enter(string text, string button)
        {
            return form =>
            {
                // The exact type match leaves out controls derived from TextBox or ComboBox; the
                // one with the smallest Top wins.
                All(form).Where(c => c.GetType() == typeof(TextBox) || c.GetType() == typeof(ComboBox))
                    .OrderBy(c => c.Top).First().Text = text;
                Press(button)(form);
            };
        }

        /// <summary>
        /// フォームを渡して中を調べ、閉じる
        /// </summary>
        public static Action<Form> Inspect(Action<Form> inspect)
        {
            return form => { inspect(form); form.Close(); };
        }

        public static T Find<T>(Form form, string name) where T : Control
        {
            return (T)All(form).First(c => c.Name == name);
        }

        /// <summary>
        /// メニュー項目を名前で探す（Mono の Items.Find は下の階層を探さない）
        /// </summary>
        public static ToolStripItem MenuItem(Form form, string name)
        {
            return Items(form.MainMenuStrip.Items).First(i => i.Name == name);
        }

        private static IEnumerable<ToolStripItem> Items(ToolStripItemCollection items)
        {
            return items.Cast<ToolStripItem>().SelectMany(i => new[] { i }.Concat(
                i is ToolStripDropDownItem ? Items(((ToolStripDropDownItem)i).DropDownItems) : Enumerable.Empty<ToolStripItem>()));
        }
    }
}
