// Stand-in for DevExpress WPF (not served here): only the members this client calls.
// Xpf.Editors, Xpf.Grid, Xpf.LayoutControl and Xpf.Data parts.
// TableView.ExportToXlsx does not draw anything: it hands the grid's rows (ItemsSource, one column per
// GridColumn.FieldName) on to the Open XML SDK (DocumentFormat.OpenXml), which writes the .xlsx file.
using System.Collections;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Media;
using DevExpress.Data.Filtering;
using DevExpress.Xpf.Editors.Settings;
using DevExpress.Xpf.Grid.TreeList;
using OpenXml = DocumentFormat.OpenXml;
using OpenXmlPackaging = DocumentFormat.OpenXml.Packaging;
using Xlsx = DocumentFormat.OpenXml.Spreadsheet;

[assembly: XmlnsDefinition("http://schemas.devexpress.com/winfx/2008/xaml/editors", "DevExpress.Xpf.Editors")]
[assembly: XmlnsDefinition("http://schemas.devexpress.com/winfx/2008/xaml/editors", "DevExpress.Xpf.Editors.Settings")]
[assembly: XmlnsDefinition("http://schemas.devexpress.com/winfx/2008/xaml/grid", "DevExpress.Xpf.Grid")]
[assembly: XmlnsDefinition("http://schemas.devexpress.com/winfx/2008/xaml/layoutcontrol", "DevExpress.Xpf.LayoutControl")]

namespace DevExpress.Xpf.Editors
{
    public class EditValueChangedEventArgs(object oldValue, object newValue) : EventArgs
    {
        public object OldValue { get; } = oldValue;
        public object NewValue { get; } = newValue;
    }

    public class EditValueChangingEventArgs(object oldValue, object newValue) : EditValueChangedEventArgs(oldValue, newValue)
    {
        public bool IsCancel { get; set; }
    }

    public class BaseEdit : Control
    {
        public static readonly DependencyProperty EditValueProperty = DependencyProperty.Register(nameof(EditValue), typeof(object), typeof(BaseEdit),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, (d, e) => ((BaseEdit)d).OnEditValueChanged(e), (d, v) => ((BaseEdit)d).CoerceEditValue(v)));
        static readonly DependencyPropertyKey IsNullTextVisiblePropertyKey = DependencyProperty.RegisterReadOnly(nameof(IsNullTextVisible), typeof(bool), typeof(BaseEdit), new(true));
        public static readonly DependencyProperty IsNullTextVisibleProperty = IsNullTextVisiblePropertyKey.DependencyProperty;

        public object EditValue { get => GetValue(EditValueProperty); set => SetValue(EditValueProperty, value); }
        public bool IsNullTextVisible => (bool)GetValue(IsNullTextVisibleProperty);
        public event EventHandler<EditValueChangingEventArgs> EditValueChanging;
        public event EventHandler<EditValueChangedEventArgs> EditValueChanged;

        object CoerceEditValue(object value)
        {
            var e = new EditValueChangingEventArgs(EditValue, value);
            EditValueChanging?.Invoke(this, e);
            return e.IsCancel ? EditValue : value;
        }

        void OnEditValueChanged(DependencyPropertyChangedEventArgs e)
        {
            SetValue(IsNullTextVisiblePropertyKey, e.NewValue is null or "");
            EditValueChanged?.Invoke(this, new(e.OldValue, e.NewValue));
        }
    }

    public class TextEdit : BaseEdit
    {
        public string Text { get => EditValue?.ToString(); set => EditValue = value; }
        public int SelectionStart { get; set; }
        public bool AcceptsReturn { get; set; }
    }

    public class ButtonEdit : TextEdit;

    public class ButtonInfo : FrameworkContentElement
    {
        public event RoutedEventHandler Click;
    }

    public class PopupBaseEdit : ButtonEdit
    {
        public ControlTemplate PopupContentTemplate { get; set; }
        public bool IsPopupOpen { get; private set; }
        public void ShowPopup() => IsPopupOpen = true;
        public void ClosePopup() => IsPopupOpen = false;
    }

    public class LookUpEditBase : PopupBaseEdit
    {
        public static readonly DependencyProperty ItemsSourceProperty = DependencyProperty.Register(nameof(ItemsSource), typeof(IEnumerable), typeof(LookUpEditBase));
        public IEnumerable ItemsSource { get => (IEnumerable)GetValue(ItemsSourceProperty); set => SetValue(ItemsSourceProperty, value); }
        public string DisplayMember { get; set; }
        public string ValueMember { get; set; }
        public bool IsTextEditable { get; set; } = true;
        public IList SelectedItems { get; } = new ObservableCollection<object>();
    }

    public class ComboBoxEdit : LookUpEditBase;

    public class PasswordBoxEdit : TextEdit;

    public class ListBoxEdit : BaseEdit
    {
        public static readonly DependencyProperty ItemsSourceProperty = DependencyProperty.Register(nameof(ItemsSource), typeof(IEnumerable), typeof(ListBoxEdit));
        public IEnumerable ItemsSource { get => (IEnumerable)GetValue(ItemsSourceProperty); set => SetValue(ItemsSourceProperty, value); }
        public string DisplayMember { get; set; }
        public string ValueMember { get; set; }
        public int SelectedIndex { get; set; } = -1;
        public DataTemplate ItemTemplate { get; set; }
        public SelectionMode SelectionMode { get; set; }
        public IList SelectedItems { get; } = new ObservableCollection<object>();
    }
}

namespace DevExpress.Xpf.Editors.Flyout
{
    public class FlyoutControl : ContentControl
    {
        public UIElement PlacementTarget { get; set; }
        public bool IsOpen { get; set; }
    }
}

namespace DevExpress.Xpf.Editors.Settings
{
    public class ComboBoxEditSettings : FrameworkContentElement
    {
        public IEnumerable ItemsSource { get; set; }
        public string DisplayMember { get; set; }
        public string ValueMember { get; set; }
    }
}

namespace DevExpress.Xpf.LayoutControl
{
    [ContentProperty(nameof(Children))]
    public class LayoutControl : Control
    {
        public Orientation Orientation { get; set; }
        public Collection<UIElement> Children { get; } = [];
    }

    public class LayoutItem : ContentControl
    {
        public object Label { get; set; }
    }
}

namespace DevExpress.Xpf.Data
{
    public enum PageNavigationMode { ArbitraryWithTotalPageCount }

    public class FetchRowsResult(object[] rows, bool hasMoreRows = false)
    {
        public object[] Rows { get; } = rows;
        public bool HasMoreRows { get; } = hasMoreRows;
    }

    public class FetchPageAsyncEventArgs(int skip, int take) : EventArgs
    {
        public int Skip { get; } = skip;
        public int Take { get; } = take;
        public Task<FetchRowsResult> Result { get; set; }
    }

    public class GetSummariesAsyncEventArgs : EventArgs { public Task<object[]> Result { get; set; } }

    public class PagedAsyncSource
    {
        public Type ElementType { get; set; }
        public PageNavigationMode PageNavigationMode { get; set; }
        public event EventHandler<FetchPageAsyncEventArgs> FetchPage;
        public event EventHandler<GetSummariesAsyncEventArgs> GetTotalSummaries;
    }
}

namespace DevExpress.Data.TreeList
{
    public class TreeListNodeBase
    {
        public object Content { get; set; }
        public bool IsExpanded { get; set; }
    }
}

namespace DevExpress.Xpf.Grid
{
    public class GridColumn : FrameworkContentElement
    {
        public string FieldName { get; set; }
        public object Header { get; set; }
        public ComboBoxEditSettings EditSettings { get; set; }
    }

    public class RowDoubleClickEventArgs : EventArgs;

    public class TableView : Control
    {
        public event EventHandler<RowDoubleClickEventArgs> RowDoubleClick;

        // The grid whose View this is (set by GridControl.View).
        public GridControl Grid { get; internal set; }

        // Writes one header row (column Header, else FieldName) and one row per item of the grid's
        // ItemsSource, with one cell per column read from the item's FieldName property path.
        public void ExportToXlsx(string filePath)
        {
            if (Grid is null)
                throw new InvalidOperationException("The view is not attached to a grid.");
            XlsxExport.Write(filePath, Grid.Columns, Grid.ItemsSource as IEnumerable);
        }
    }

    // The .xlsx writing itself, through the Open XML SDK.
    internal static class XlsxExport
    {
        const uint DateStyle = 1, HeaderStyle = 2;

        public static void Write(string filePath, IList<GridColumn> columns, IEnumerable rows)
        {
            using var document = OpenXmlPackaging.SpreadsheetDocument.Create(filePath, OpenXml.SpreadsheetDocumentType.Workbook);
            var workbookPart = document.AddWorkbookPart();
            workbookPart.Workbook = new Xlsx.Workbook();
            workbookPart.AddNewPart<OpenXmlPackaging.WorkbookStylesPart>().Stylesheet = CreateStylesheet();

            var sheetData = new Xlsx.SheetData();
            var worksheetPart = workbookPart.AddNewPart<OpenXmlPackaging.WorksheetPart>();
            worksheetPart.Worksheet = new Xlsx.Worksheet(sheetData);
            workbookPart.Workbook.AppendChild(new Xlsx.Sheets(new Xlsx.Sheet { Id = workbookPart.GetIdOfPart(worksheetPart), SheetId = 1, Name = "Sheet1" }));

            sheetData.AppendChild(new Xlsx.Row(columns.Select(c => TextCell(c.Header?.ToString() ?? c.FieldName, HeaderStyle))));
            foreach (var row in rows ?? Array.Empty<object>())
                sheetData.AppendChild(new Xlsx.Row(columns.Select(c => ValueCell(GetValue(row, c.FieldName)))));
        }

        static object GetValue(object row, string fieldName)
        {
            if (string.IsNullOrEmpty(fieldName))
                return null;
            var value = row;
            foreach (var name in fieldName.Split('.'))
                value = value is null ? null : TypeDescriptor.GetProperties(value)[name]?.GetValue(value);
            return value;
        }

        static Xlsx.Cell ValueCell(object value) => value switch
        {
            null => new Xlsx.Cell(),
            bool b => new Xlsx.Cell { DataType = Xlsx.CellValues.Boolean, CellValue = new Xlsx.CellValue(b ? "1" : "0") },
            DateTime d => new Xlsx.Cell { StyleIndex = DateStyle, CellValue = new Xlsx.CellValue(d.ToOADate()) },
            DateTimeOffset d => new Xlsx.Cell { StyleIndex = DateStyle, CellValue = new Xlsx.CellValue(d.DateTime.ToOADate()) },
            Enum e => TextCell(e.ToString()),
            IConvertible c when c.GetTypeCode() is >= TypeCode.SByte and <= TypeCode.Decimal =>
                new Xlsx.Cell { DataType = Xlsx.CellValues.Number, CellValue = new Xlsx.CellValue(Convert.ToDouble(c, System.Globalization.CultureInfo.InvariantCulture)) },
            _ => TextCell(value.ToString()),
        };

        static Xlsx.Cell TextCell(string text, uint style = 0)
        {
            // Characters that XML cannot carry (control characters) are left out.
            var xmlText = new string((text ?? string.Empty).Where(System.Xml.XmlConvert.IsXmlChar).ToArray());
            return new Xlsx.Cell
            {
                DataType = Xlsx.CellValues.InlineString,
                StyleIndex = style == 0 ? null : style,
                InlineString = new Xlsx.InlineString(new Xlsx.Text(xmlText) { Space = OpenXml.SpaceProcessingModeValues.Preserve }),
            };
        }

        // Style 0 default, 1 date and time (built-in number format 22), 2 bold header.
        static Xlsx.Stylesheet CreateStylesheet() => new(
            new Xlsx.Fonts(new Xlsx.Font(), new Xlsx.Font(new Xlsx.Bold())) { Count = 2 },
            new Xlsx.Fills(new Xlsx.Fill(new Xlsx.PatternFill { PatternType = Xlsx.PatternValues.None }), new Xlsx.Fill(new Xlsx.PatternFill { PatternType = Xlsx.PatternValues.Gray125 })) { Count = 2 },
            new Xlsx.Borders(new Xlsx.Border(new Xlsx.LeftBorder(), new Xlsx.RightBorder(), new Xlsx.TopBorder(), new Xlsx.BottomBorder(), new Xlsx.DiagonalBorder())) { Count = 1 },
            new Xlsx.CellStyleFormats(new Xlsx.CellFormat()) { Count = 1 },
            new Xlsx.CellFormats(
                new Xlsx.CellFormat(),
                new Xlsx.CellFormat { NumberFormatId = 22, ApplyNumberFormat = true },
                new Xlsx.CellFormat { FontId = 1, ApplyFont = true }) { Count = 3 },
            new Xlsx.CellStyles(new Xlsx.CellStyle { Name = "Normal", FormatId = 0, BuiltinId = 0 }) { Count = 1 });
    }

    public class TreeListView : TableView
    {
        public string KeyFieldName { get; set; }
        public string ParentFieldName { get; set; }
        public bool ShowNodeImages { get; set; }
        public TreeListNodeImageSelector NodeImageSelector { get; set; }
        public event EventHandler<TreeListCustomColumnSortEventArgs> CustomColumnSort;
    }

    public class TreeListControl : GridControl;

    public class TreeListColumn : GridColumn
    {
        public DevExpress.XtraGrid.ColumnSortMode SortMode { get; set; }
        public DevExpress.Data.ColumnSortOrder SortOrder { get; set; }
    }

    public class GridControl : Control
    {
        public static readonly DependencyProperty ItemsSourceProperty = DependencyProperty.Register(nameof(ItemsSource), typeof(object), typeof(GridControl));
        public static readonly DependencyProperty SelectedItemProperty = DependencyProperty.Register(nameof(SelectedItem), typeof(object), typeof(GridControl), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));
        public object ItemsSource { get => GetValue(ItemsSourceProperty); set => SetValue(ItemsSourceProperty, value); }
        public object SelectedItem { get => GetValue(SelectedItemProperty); set => SetValue(SelectedItemProperty, value); }
        public ObservableCollection<GridColumn> Columns { get; } = [];
        TableView _view;
        public TableView View { get => _view; set { _view = value; if (value != null) value.Grid = this; } }
    }

    public class TreeListNode : DevExpress.Data.TreeList.TreeListNodeBase;

    public class RowData
    {
        public object Row { get; set; }
        public DependencyObject View { get; set; }
    }

    public class TreeListRowData : RowData;

    public class TreeListNodeImageSelector
    {
        public virtual ImageSource Select(TreeListRowData rowData) => null;
    }

    public class ItemsSourceChangedEventArgs(object oldItemsSource, object newItemsSource) : EventArgs
    {
        public object OldItemsSource { get; } = oldItemsSource;
        public object NewItemsSource { get; } = newItemsSource;
    }

    public enum RecordInsertPosition { AtZeroIndex, Append, Before, After }
    public enum DragRecordDropAction { Move, Cancel }

    public class StartRecordDragEventArgs(object[] records) : EventArgs
    {
        public object[] Records { get; } = records;
        public bool AllowDrag { get; set; }
        public bool Handled { get; set; }
    }

    public class DropRecordEventArgs : EventArgs
    {
        public object SourceRecord { get; init; }
        public object TargetRecord { get; init; }
        public bool IsFromOutside { get; init; }
        public RecordInsertPosition InsertPosition { get; init; }
        public DragRecordDropAction Action { get; set; }
        public bool Handled { get; set; }
    }

    public class DragRecordOverEventArgs : DropRecordEventArgs { public DragDropEffects Effects { get; set; } }

    public class TreeViewControl : Control
    {
        readonly Dictionary<object, TreeListNode> _nodes = new();
        public static readonly DependencyProperty ItemsSourceProperty = DependencyProperty.Register(nameof(ItemsSource), typeof(object), typeof(TreeViewControl),
            new((d, e) => ((TreeViewControl)d).ItemsSourceChanged?.Invoke(d, new(e.OldValue, e.NewValue))));
        public object ItemsSource { get => GetValue(ItemsSourceProperty); set => SetValue(ItemsSourceProperty, value); }
        public string ChildNodesPath { get; set; }
        public string TreeViewFieldName { get; set; }
        public bool AllowDragDrop { get; set; }
        public object CurrentItem { get; set; }
        public static readonly DependencyProperty SelectedItemsProperty = DependencyProperty.Register(nameof(SelectedItems), typeof(IList), typeof(TreeViewControl));
        public IList SelectedItems { get => (IList)GetValue(SelectedItemsProperty); set => SetValue(SelectedItemsProperty, value); }
        public FilterCondition SearchPanelFindFilter { get; set; }
        public bool SearchPanelAllowFilter { get; set; } = true;
        public string SearchString { get; set; }
        public TreeListNodeImageSelector NodeImageSelector { get; set; }
        public void SearchResultNext() { }
        public void RefreshData() { }
        public TreeListNode GetNodeByContent(object content) => content == null ? null : _nodes.TryGetValue(content, out var n) ? n : _nodes[content] = new() { Content = content };
        public TreeListNode GetNodeByRowHandle(int rowHandle) => null;

        public event EventHandler<ItemsSourceChangedEventArgs> ItemsSourceChanged;
        public event EventHandler<TreeViewNodeFilterEventArgs> CustomNodeFilter;
        public event EventHandler<TreeViewCustomNodeSortEventArgs> CustomNodeSort;
        public event EventHandler<StartRecordDragEventArgs> StartRecordDrag;
        public event EventHandler<DragRecordOverEventArgs> DragRecordOver;
        public event EventHandler<DropRecordEventArgs> DropRecord;
        public event EventHandler<NodeDoubleClickEventArgs> NodeDoubleClick;
    }
}

namespace DevExpress.Xpf.Grid.TreeList
{
    public class TreeViewHitInfo { public int RowHandle { get; init; } }
    public class NodeDoubleClickEventArgs : EventArgs { public TreeViewHitInfo HitInfo { get; init; } }

    public class TreeViewCustomNodeSortEventArgs(TreeListNode node1, TreeListNode node2) : EventArgs
    {
        public TreeListNode Node1 { get; } = node1;
        public TreeListNode Node2 { get; } = node2;
        public int Result { get; set; }
        public bool Handled { get; set; }
    }

    public class TreeListCustomColumnSortEventArgs(TreeListNode node1, TreeListNode node2) : TreeViewCustomNodeSortEventArgs(node1, node2);

    public class TreeViewNodeFilterEventArgs(TreeListNode node) : EventArgs
    {
        public TreeListNode Node { get; } = node;
        public bool Visible { get; set; } = true;
        public bool Handled { get; set; }
    }
}

namespace DevExpress.XtraGrid { public enum ColumnSortMode { Default, Value, DisplayText, Custom } }
namespace DevExpress.Data { public enum ColumnSortOrder { None, Ascending, Descending } }
