/*
 * Lets XAML look up a localized string by key: ProvideValue returns a one-way reflection binding
 * whose path indexes the localizer with that key.
 */
using System;
using Avalonia.Data;
using Avalonia.Markup.Xaml;

namespace LogBook.App.Services;

/// <summary>XAML helper: `{l:T Key=Section.name}` binds to the localizer's indexer.</summary>
public sealed class TExtension : MarkupExtension
{
    public TExtension(string key) => Key = key;

    public string Key { get; set; }

    public override object ProvideValue(IServiceProvider serviceProvider)
        => new ReflectionBinding($"[{Key}]") { Source = AppServices.Loc, Mode = BindingMode.OneWay };
}
