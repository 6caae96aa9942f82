using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

/// <summary>
/// Answers every message box shown while it lives by pressing the button with the given text,
/// and records the boxes' messages.
/// </summary>
sealed class MessageBoxes : IDisposable
{
    static readonly FieldInfo MessageText = typeof(MessageBox).GetNestedType("MessageBoxForm", BindingFlags.NonPublic)
        .GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);

    public readonly List<string> Texts = new List<string>();
    readonly HashSet<Form> answered = new HashSet<Form>();
    readonly Timer timer = new Timer { Interval = 50 };

    public MessageBoxes(string answer = "OK")
    {
        timer.Tick += (sender, e) =>
        {
            foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType() == MessageText.DeclaringType).ToList())
            {
                if (!answered.Add(box)) continue;
                Texts.Add((string)MessageText.GetValue(box));
                box.Controls.OfType<Button>().Single(b => b.Text == answer).PerformClick();
            }
        };
        timer.Start();
    }

    public void Dispose()
    {
        timer.Dispose();
    }
}
