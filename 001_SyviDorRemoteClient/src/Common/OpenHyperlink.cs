/*
 * Opens a Hyperlink's target through the shell when it is clicked. The Target property, or
 * otherwise the link's own text, is treated first as a web address and then as an e-mail address.
 */
using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Documents;
using DevExpress.Mvvm.UI.Interactivity;
using JetBrains.Annotations;

namespace SyviDor.Remote.Client.Common;

public class OpenHyperlink : Behavior<Hyperlink>
{
	public static readonly DependencyProperty TargetProperty = DependencyProperty.Register(
		nameof(Target), typeof(string), typeof(OpenHyperlink), new PropertyMetadata(null));


	[CanBeNull]
	public string Target
	{
		get => (string)GetValue(TargetProperty);
		set => SetValue(TargetProperty, value);
	}


	protected override void OnAttached()
	{
		base.OnAttached();
		AssociatedObject.Click += AssociatedObject_Click;
	}

	protected override void OnDetaching()
	{
		base.OnDetaching();
		AssociatedObject.Click -= AssociatedObject_Click;
	}


	private void AssociatedObject_Click(object sender, RoutedEventArgs e)
	{
		var target = !string.IsNullOrWhiteSpace(Target) ? Target : ((Hyperlink)sender).GetContentString();
		if (target.StartsWith("www.", StringComparison.OrdinalIgnoreCase))
			target = "https://" + target;

		// Anything that is neither an absolute URI nor a valid e-mail address is ignored, and the
		// click is left unhandled.
		if (Uri.TryCreate(target, UriKind.Absolute, out var result))
		{
			var psi = new ProcessStartInfo(result.AbsoluteUri) { UseShellExecute = true };
			Process.Start(psi);
			e.Handled = true;
		}
		else if (new System.ComponentModel.DataAnnotations.EmailAddressAttribute().IsValid(target))
		{
			var psi = new ProcessStartInfo($"mailto:{target}") { UseShellExecute = true };
			Process.Start(psi);
			e.Handled = true;
		}
	}
}
