using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// WinForms under Mono is not safe across threads: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Drives pages as a user would: reads their controls and plays steps on the forms they open.
    /// </summary>
    static class Ui
    {
        public static T Field<T>(object owner, string name)
        {
            for (Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (field != null)
                    return (T)field.GetValue(owner);
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        public static void Click(object owner, string name)
        {
            object control = Field<object>(owner, name);
            if (control is ToolStripItem)
                ((ToolStripItem)control).PerformClick();
            else
                ((Button)control).PerformClick();
        }

        public static void Select(Form page, Func<TreeView, TreeNode> node)
        {
            TreeView tree = Field<TreeView>(page, "treeView");
            tree.SelectedNode = node(tree);
        }

        /// <summary>
        /// Runs show, and each step on the next form that comes to the top meanwhile (a page, a
        /// popup or a message box), in order; a step ends by closing its form or opening another.
        /// A form that comes up after the steps or after a failed step, and any form still open
        /// after 30 seconds, is closed so that no test hangs. Gives the titles of the forms that
        /// came up; a step's failure is thrown once show has returned.
        /// </summary>
        public static List<string> Run(Action show, params Action<Form>[] steps)
        {
            List<string> titles = new List<string>();
            Exception failure = null;
            Timer timer = new Timer();
            DateTime deadline = DateTime.Now.AddSeconds(30);
            Form last = null;
            bool lastHidden = false;
            int next = 0;
            timer.Interval = 50;
            timer.Tick += delegate
            {
                if (last != null && !last.Visible)
                    lastHidden = true;
                Form top = Application.OpenForms.Cast<Form>().LastOrDefault(form => form.Visible);
                if (DateTime.Now > deadline)
                    Application.OpenForms.Cast<Form>().ToList().ForEach(form => form.Close());
                if (top == null || (top == last && !lastHidden))
                    return;
                last = top;
                lastHidden = false;
                titles.Add(top.Text);
                if (next == steps.Length || failure != null)
                {
                    top.Close();
                    return;
                }
                // Posted, not run here: a step that opens a modal form must not hold up the timer.
                Action<Form> step = steps[next++];
                top.BeginInvoke((Action)delegate
                {
                    try
                    {
                        step(top);
                    }
                    catch (Exception e)
                    {
                        failure = e;
                        top.Close();
                    }
                });
            };
            timer.Start();
            try
            {
                show();
            }
            finally
            {
                timer.Dispose();
            }
            if (failure != null)
                ExceptionDispatchInfo.Capture(failure).Throw();
            Assert.True(next == steps.Length, "Only " + next + " of the steps ran: " + string.Join(", ", titles));
            return titles;
        }
    }
}
