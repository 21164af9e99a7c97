using SeisMap.SeisPlot;
using SeisView;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SeisView.Tests
{
    /// <summary>
    /// Drives the viewer as a user would: menu items, toolbar buttons, mouse and keys on its
    /// controls, and the modal dialogs it opens.
    /// </summary>
    static class Ui
    {
        public static readonly string Segy = Sample("line1.sgy"), Segd = Sample("shot1.segd");

        static string Sample(string name)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "samples", name);
        }

        public static FormSeisView Show(string segyFile)
        {
            var form = new FormSeisView();
            form.Show();
            if (segyFile != null) form.OpenSegy(segyFile);
            Application.DoEvents();
            return form;
        }

        public static IEnumerable<Control> All(Control c)
        {
            return c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));
        }

        public static SeisFrame Frame(FormSeisView form)
        {
            return All(form).OfType<SeisFrame>().Single();
        }

        /// <summary>A control or toolstrip item of the form, by its designer name.</summary>
        public static T Get<T>(FormSeisView form, string name)
        {
            return (T)typeof(FormSeisView).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        public static void Click(FormSeisView form, string item)
        {
            Get<ToolStripItem>(form, item).PerformClick();
        }

        /// <summary>Calls a control's protected On... method, as the window system would.</summary>
        public static void Raise(Control control, string method, EventArgs e)
        {
            typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });
        }

        public static void Mouse(Control control, string method, int x, int y)
        {
            Raise(control, method, new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
        }

        /// <summary>Answers the next modal dialog once it shows.</summary>
        public static void OnDialog(Action<Form> answer)
        {
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
                if (dialog == null) return;
                timer.Dispose();
                answer(dialog);
            };
            timer.Start();
        }

        /// <summary>Types the file into an open-file dialog and presses Open.</summary>
        public static void AnswerFileDialog(string file)
        {
            OnDialog(dialog =>
            {
                All(dialog).OfType<ComboBox>().Single(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
                All(dialog).OfType<Button>().Single(b => b.Text == "Open").PerformClick();
            });
        }

        public static Bitmap Draw(Control control)
        {
            var bitmap = new Bitmap(control.Width, control.Height);
            control.DrawToBitmap(bitmap, new Rectangle(Point.Empty, control.Size));
            return bitmap;
        }

        public static bool IsDark(Color c)
        {
            return c.R + c.G + c.B < 150;
        }
    }
}
