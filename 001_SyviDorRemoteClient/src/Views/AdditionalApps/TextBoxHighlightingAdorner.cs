/*
 * Draws translucent shapes over a TextBox wherever a regular expression matches its text. A change
 * to any of the four dependency properties, or to the box's text or selection, invalidates the
 * adorner so OnRender runs again. OnRender clips to the box, applies the opacity and passes each
 * match's start and end index to HighlightText. HighlightText draws one rectangle when both ends
 * share a top edge; otherwise it draws one rectangle per line, limited to roughly the visible
 * lines. All the rectangles for a match are drawn as one geometry with the brush and pen.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;

namespace SyviDor.Remote.Client.Views.AdditionalApps;

/// <summary>
///     The Adorner to be shown on textboxes to format specified regex matches.
/// </summary>
public class TextBoxHighlightingAdorner : Adorner
{
    /// <summary>
    /// With the default null, OnRender returns at once and nothing is highlighted.
    /// </summary>
    public static readonly DependencyProperty RegexProperty = DependencyProperty.Register(
        nameof(Regex), typeof(System.Text.RegularExpressions.Regex), typeof(TextBoxHighlightingAdorner),
        new PropertyMetadata(null, RegexPropertyChanged));

    /// <summary>
    /// Pushed once in OnRender, so it applies to every highlight drawn in that pass.
    /// </summary>
    public static readonly DependencyProperty HighlightOpacityProperty = DependencyProperty.Register(
        nameof(HighlightOpacity), typeof(double), typeof(TextBoxHighlightingAdorner),
        new PropertyMetadata(.40, HighlightOpacityPropertyChanged));

    public static readonly DependencyProperty HighlightBrushProperty = DependencyProperty.Register(
        nameof(HighlightBrush), typeof(Brush), typeof(TextBoxHighlightingAdorner),
        new PropertyMetadata(Brushes.Cyan, HighlightBrushPropertyChanged));

    /// <summary>
    /// A null pen, the default, draws the rectangles with no outline.
    /// </summary>
    public static readonly DependencyProperty HighlightPenProperty = DependencyProperty.Register(
        nameof(HighlightPen), typeof(Pen), typeof(TextBoxHighlightingAdorner),
        new PropertyMetadata(null, HighlightPenPropertyChanged));

    public System.Text.RegularExpressions.Regex Regex
    {
        get => (System.Text.RegularExpressions.Regex)GetValue(RegexProperty);
        set => SetValue(RegexProperty, value);
    }

    /// <summary>
    /// All four change callbacks only invalidate the visual, so the next render reads the new
    /// value.
    /// </summary>
    private static void RegexPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        ((TextBoxHighlightingAdorner)d).InvalidateVisual();
    }

    public double HighlightOpacity
    {
        get => (double)GetValue(HighlightOpacityProperty);
        set => SetValue(HighlightOpacityProperty, value);
    }

    private static void HighlightOpacityPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        ((TextBoxHighlightingAdorner)d).InvalidateVisual();
    }

    public Brush HighlightBrush
    {
        get => (Brush)GetValue(HighlightBrushProperty);
        set => SetValue(HighlightBrushProperty, value);
    }

    private static void HighlightBrushPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        ((TextBoxHighlightingAdorner)d).InvalidateVisual();
    }

    public Pen HighlightPen
    {
        get => (Pen)GetValue(HighlightPenProperty);
        set => SetValue(HighlightPenProperty, value);
    }

    private static void HighlightPenPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        ((TextBoxHighlightingAdorner)d).InvalidateVisual();
    }

    public TextBoxHighlightingAdorner(TextBox adornedElement)
        : base(adornedElement)
    {
        // Keeps clicks and mouse selection going to the TextBox underneath.
        IsHitTestVisible = false;
        // The redraw is queued on the dispatcher rather than run inside the event handler.
        adornedElement.SelectionChanged += async (s, e) => await Dispatcher.InvokeAsync(InvalidateVisual);
        adornedElement.TextChanged += async (s, e) => await Dispatcher.InvokeAsync(InvalidateVisual);
    }

    /// <summary>
    ///     The TextBox on which this Adorner is attached to.
    /// </summary>
    public new TextBox AdornedElement => (TextBox)base.AdornedElement;

    protected override void OnRender(DrawingContext drawingContext)
    {
        if (Regex is null)
            return;

        // Stops highlights for text scrolled out of view from being drawn outside the box.
        drawingContext.PushClip(new RectangleGeometry(new Rect(0, 0, AdornedElement.ActualWidth,
            AdornedElement.ActualHeight)));
        drawingContext.PushOpacity(HighlightOpacity);

        var matches = Regex.Matches(AdornedElement.Text);
        foreach (System.Text.RegularExpressions.Match match in matches)
        {
            var firstCharIndex = match.Index;
            // The end index is exclusive, so a match at index 3 with length 4 gives 3 and 7. A
            // zero-length match gives equal indices.
            var lastCharIndex = firstCharIndex + match.Length;
            HighlightText(drawingContext, firstCharIndex, lastCharIndex);
        }
    }

    private void HighlightText(DrawingContext drawingContext, int firstCharIndex, int lastCharIndex)
    {
        // If either position has no rectangle (Rect.Empty), nothing is drawn for this match.
        var firstCharBounds = AdornedElement.GetRectFromCharacterIndex(firstCharIndex);
        var lastCharBounds = AdornedElement.GetRectFromCharacterIndex(lastCharIndex);
        if (firstCharBounds == Rect.Empty || lastCharBounds == Rect.Empty)
            return;

        var selectionGeometry = new GeometryGroup();
        // Both ends on the same line give one rectangle from the start's top-left to the end's
        // bottom-right. For example, x 10 to 50 on a 16-high line gives a 40 by 16 rectangle.
        if (firstCharBounds.Top == lastCharBounds.Top)
        {
            selectionGeometry.Children.Add(new RectangleGeometry(new Rect(firstCharBounds.TopLeft,
                lastCharBounds.BottomRight)));
        }
        else
        {
            var firstLine = AdornedElement.GetFirstVisibleLineIndex();
            // A start above the viewport moves to the beginning of the line just before the first
            // visible one, so the row loop does not walk every hidden line.
            if (AdornedElement.GetLineIndexFromCharacterIndex(firstCharIndex) < firstLine)
            {
                firstCharIndex = AdornedElement.GetCharacterIndexFromLineIndex(firstLine - 1);
                firstCharBounds = AdornedElement.GetRectFromCharacterIndex(firstCharIndex);
            }

            var lastLine = AdornedElement.GetLastVisibleLineIndex();
            // Likewise, an end below the viewport moves to the start of the line just after the
            // last visible one.
            if (AdornedElement.GetLineIndexFromCharacterIndex(lastCharIndex) > lastLine)
            {
                lastCharIndex = AdornedElement.GetCharacterIndexFromLineIndex(lastLine + 1);
                lastCharBounds = AdornedElement.GetRectFromCharacterIndex(lastCharIndex);
            }

            var lineHeight = firstCharBounds.Height;
            // Tops at 0 and 48 with a line height of 16 give 3, so the loop below draws 4 rows.
            var lineCount = (int)Math.Round((lastCharBounds.Top - firstCharBounds.Top) / lineHeight);

            var segmentLeft = firstCharBounds.Left;
            var segmentTop = firstCharBounds.Top;
            var segmentIndex = firstCharIndex;
            for (var lineIndex = 0; lineIndex <= lineCount; lineIndex++)
            {
                // Each pass finds the line holding segmentIndex and spans from segmentLeft to the
                // right edge of that line's last character.
                var rowIndex = AdornedElement.GetLineIndexFromCharacterIndex(segmentIndex);
                var rowFirstChar = AdornedElement.GetCharacterIndexFromLineIndex(rowIndex);
                var rowLength = AdornedElement.GetLineLength(rowIndex);
                var rowLastChar = rowFirstChar + rowLength - 1;

                // make sure not to go past the end of the actual highlight region
                if (rowLastChar > lastCharIndex)
                    rowLastChar = lastCharIndex;

                var segmentRight = AdornedElement.GetRectFromCharacterIndex(rowLastChar).Right;
                var segmentWidth = segmentRight - segmentLeft;
                // A row whose width rounds to zero or less, such as an empty line, still gets a
                // 5-wide block, so the highlight stays continuous.
                if (Math.Round(segmentWidth) <= 0)
                {
                    segmentWidth = 5.0d;
                }

                selectionGeometry.Children.Add(new RectangleGeometry(new Rect(segmentLeft, segmentTop, segmentWidth,
                    lineHeight)));
                // The next row starts at the first character of the following line, and takes its
                // left and top from that character's rectangle.
                segmentIndex = rowFirstChar + rowLength;
                var lastCharRect = AdornedElement.GetRectFromCharacterIndex(segmentIndex);
                segmentLeft = lastCharRect.Left;
                segmentTop = lastCharRect.Top;
            }
        }

        // One draw call per match, so the rows of a match share the same brush and pen.
        drawingContext.DrawGeometry(HighlightBrush, HighlightPen, selectionGeometry);
    }
}
