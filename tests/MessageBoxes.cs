using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DaldaLia.Tests
{
	/// <summary>
	/// Answers the message boxes that an action opens, as a user would, and keeps their texts.
	/// </summary>
	public static class MessageBoxes
	{
		public static List<string> Answer(DialogResult answer, Action action)
		{
			var texts = new List<string>();
			using (var timer = new Timer { Interval = 100 })
			{
				timer.Tick += (sender, e) =>
				{
					foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
					{
						// Mono's message box keeps its text in this field.
						texts.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
						box.DialogResult = answer;
					}
				};
				timer.Start();
				action();
			}
			return texts;
		}

		public static T Find<T>(Control parent, string name) where T : Control
		{
			return (T)parent.Controls.Find(name, true).Single();
		}
	}
}
