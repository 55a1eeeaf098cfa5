using System.ComponentModel;
using Dock.Model.Mvvm.Controls;
using LogBook.App.Services;

namespace LogBook.App.ViewModels;

/// <summary>
/// A tool window whose title is a translation key rather than literal text.
/// <para>
/// Plain <see cref="Tool.Title"/> is a constructor value, so a pane with a fixed English caption
/// won't follow a language switch. This base rebuilds the title from <see cref="TitleKey"/> the
/// moment the language changes, and gives subclasses one hook for the rest of their strings.
/// </para>
/// </summary>
public abstract class LocalizedTool : Tool
{
	protected LocalizedTool(string id, string titleKey)
	{
		Id = id;
		TitleKey = titleKey;
		Title = AppServices.Loc[titleKey];
		CanClose = true;
		CanFloat = false;
		CanPin = false;
		CanDockAsDocument = false;
		AppServices.Loc.PropertyChanged += OnLanguageChanged;
	}

	public string TitleKey { get; }

	/// <summary>
	/// Any property change on the localizer rebuilds the title, not only a language switch.
	/// </summary>
	private void OnLanguageChanged(object? sender, PropertyChangedEventArgs e) => RefreshTitle();

	public void RefreshTitle()
	{
		Title = AppServices.Loc[TitleKey];
		// The subclass hook runs after the new title is already set.
		OnLanguageChanged();
	}

	protected virtual void OnLanguageChanged() { }
}
