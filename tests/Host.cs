using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using fenmeLin;
using Manifold.Interop;
using Manifold.Interop.Scripts;
using ManifoldHost;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace melsaviaTools.Tests
{
    // Opens a document file in the example host, the pane docked in it, as ManifoldHost's Main does.
    class Host : IDisposable
    {
        public readonly Manifold.Interop.Application App = new Manifold.Interop.Application();
        public readonly Document Doc;
        public readonly melsaviaToolsControl Pane;
        readonly HostForm form;

        public Host(string documentFile)
        {
            Context.Application = App;
            Doc = DocumentFile.Load(App, documentFile);
            form = new HostForm(App, Doc);
            form.Show();
            System.Windows.Forms.Application.DoEvents();
            Pane = (melsaviaToolsControl)form.Controls.Find("melsaviaToolsControl", true).Single();
        }

        public static string Example => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "example.xml");

        public static string Write(string text)
        {
            string path = Path.GetTempFileName();
            File.WriteAllText(path, text);
            return path;
        }

        public T Get<T>(string name) where T : Control => (T)Pane.Controls.Find(name, true).Single();

        public Drawing Drawing(string name) => (Drawing)Doc.ComponentSet[name];

        public void Activate(string name) => App.OpenWindow(Doc.ComponentSet[name]);

        public object Call(string method, params object[] args)
        {
            return typeof(melsaviaToolsControl).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Pane, args);
        }

        // Shows the button's tab and clicks the button, as a user does.
        public void Click(string button)
        {
            Button b = Get<Button>(button);
            Control page = b;
            while (!(page is TabPage))
                page = page.Parent;
            Get<TabControl>("tcMain").SelectedTab = (TabPage)page;
            b.PerformClick();
        }

        // Clicks, closes the message box that the click shows and returns its text (null when none shows).
        public string ClickForMessage(string button)
        {
            string message = null;
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form box in System.Windows.Forms.Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    message = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
                    box.Close();
                }
            };
            timer.Start();
            Click(button);
            timer.Dispose();
            return message;
        }

        public void Dispose() => form.Dispose();
    }
}
