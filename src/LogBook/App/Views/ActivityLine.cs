/*
 * Splits each activity line into styled inline runs whenever Line changes, then offers copy
 * actions for its parts. Build first splits off a leading timestamp with Stamp and dims it, then
 * uses Marked to find a mark symbol followed by a call sign, which it shows bold in the accent
 * colour. Build also records the call sign and its character offset in the full line, which the
 * double-click selection reads. The context menu is built again on each request, so its rows match
 * the current selection and call sign.
 */
namespace LogBook.App.Views;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Documents;
using Avalonia.Input;
using Avalonia.Input.Platform;
using Avalonia.Media;
using LogBook.App.Services;
using LogBook.Core.Localization;

/// <summary>
///  One line of retained upload activity: the timestamp dimmed, a "Marked" line's call sign in
///  bold. A selectable text block, so a drag selects and Ctrl-C copies. Double-clicking a call
///  sign selects it so Ctrl-C copies it alone; the right-click menu offers the selection, the
///  call sign, the whole line, or the whole log.
/// </summary>
public sealed partial class ActivityLine : SelectableTextBlock
{
    public static readonly StyledProperty<string?> LineProperty =
        AvaloniaProperty.Register<ActivityLine, string?>( nameof( Line ) );

    /// <summary>
    /// Offset of the call sign within the whole Line, or -1 when there is none. For "01/02 10:11:12
    /// ✓ K1ABC ok", the rest starts at 15 and the call sign starts 2 characters into it, so this is
    /// 17.
    /// </summary>
    int _callStart = -1;

    /// <summary>
    ///  The raw activity line.
    /// </summary>
    public string? Line
    {
        get => GetValue( LineProperty );
        set => SetValue( LineProperty, value );
    }

    /// <summary>
    ///  The call sign that was marked (the bold part), or null when the line carries none.
    /// </summary>
    public string? Call { get; private set; }

    /// <summary>
    /// Makes the control use the styles and theme of SelectableTextBlock rather than needing its
    /// own.
    /// </summary>
    protected override Type StyleKeyOverride => typeof( SelectableTextBlock );

    protected override void OnPropertyChanged( AvaloniaPropertyChangedEventArgs change )
    {
        base.OnPropertyChanged( change );

        if ( change.Property == LineProperty )
            Build( Line ?? "" );
    }

    void Build( string line )
    {
        // Reset first, so a new line without a call sign does not keep the previous line's values.
        Call = null;
        _callStart = -1;

        var inlines = new InlineCollection();
        var rest = line;
        var offset = 0;

        var stamp = Stamp().Match( line );

        if ( stamp.Success )
        {
            var time = new Run( stamp.Groups[ 1 ].Value );
            time.Bind(
                TextElement.ForegroundProperty,
                this.GetResourceObservable( "TextSecondaryBrush" ) );
            inlines.Add( time );
            inlines.Add( new Run( stamp.Groups[ 2 ].Value ) );
            // The rest's position in the full line, so offsets found within the rest can be mapped
            // back to positions in the whole text.
            offset = stamp.Groups[ 3 ].Index;
            rest = stamp.Groups[ 3 ].Value;
        }

        var marked = Marked().Match( rest );

        // A callsign holds a digit.
        if ( marked.Success && marked.Groups[ 2 ].Value.Any( char.IsDigit ) )
        {
            inlines.Add( new Run( marked.Groups[ 1 ].Value ) );
            var call = new Run( marked.Groups[ 2 ].Value ) { FontWeight = FontWeight.Bold };
            call.Bind(
                TextElement.ForegroundProperty,
                this.GetResourceObservable( "AccentBrush" ) );
            inlines.Add( call );
            inlines.Add( new Run( marked.Groups[ 3 ].Value ) );

            Call = marked.Groups[ 2 ].Value;
            _callStart = offset + marked.Groups[ 2 ].Index;
        }
        else
            inlines.Add( new Run( rest ) );

        Inlines = inlines;
    }

    protected override void OnPointerPressed( PointerPressedEventArgs e )
    {
        base.OnPointerPressed( e );

        // Acts only when Build found a call sign. It selects the whole call sign, slashes
        // included, such as "K1ABC/P".
        if ( e.ClickCount == 2 && Call != null && _callStart >= 0 )
        {
            SelectionStart = _callStart;
            SelectionEnd = _callStart + Call.Length;
        }
    }

    ContextMenu BuildMenu()
    {
        var loc = AppServices.Loc;
        var menu = new ContextMenu();
        var rows = new List<MenuItem>();

        // The selection and call-sign rows appear only when they apply. The line and whole-log
        // rows are always present, so the menu has two to four rows.
        if ( !string.IsNullOrEmpty( SelectedText ) )
            rows.Add( Item( loc[ "upload.copySelection" ], SelectedText ) );
        if ( Call != null )
            rows.Add( Item( loc.Format( "upload.copyCall", Call ), Call ) );

        rows.Add( Item( loc[ "upload.copyLine" ], Line ?? "" ) );

        rows.Add( Item( loc[ "upload.copyAll" ],
            string.Join( Environment.NewLine, UploadController.Instance.Activity ) ) );

        menu.ItemsSource = rows;

        return menu;
    }

    MenuItem Item( string header, string text )
    {
        var item = new MenuItem { Header = header };

        // Copies the text captured when the menu was built. If no top-level clipboard is
        // available, the click does nothing.
        item.Click += async ( _, _ ) =>
        {
            if ( TopLevel.GetTopLevel( this )?.Clipboard is IClipboard board )
                await board.SetTextAsync( text );
        };

        return item;
    }

    void OnContextRequested( object? sender, ContextRequestedEventArgs e )
    {
        ContextMenu = BuildMenu();
    }

    /// <summary>
    /// Singleline lets the final group match across newlines, so the rest of a multi-line entry is
    /// kept.
    /// </summary>
    [GeneratedRegex( @"^(\d\d/\d\d \d\d:\d\d:\d\d)(\s+)(.*)$", RegexOptions.Singleline )]
    private static partial Regex Stamp();

    [GeneratedRegex( @"^(\s*[✓=✗]\s+)([A-Z0-9]+(?:/[A-Z0-9]+)*)(.*)$", RegexOptions.Singleline )]
    private static partial Regex Marked();
}
