/*
 * Base view model that adds DevExpress property-change support and IDataErrorInfo, backed by
 * DevExpress's IDataErrorInfoHelper.
 */
using DevExpress.Mvvm;

namespace SyviDor.Remote.Client.Common;

public abstract class ViewModelBase : BindableBase, System.ComponentModel.IDataErrorInfo {
    public bool HasErrors() => DevExpress.Mvvm.IDataErrorInfoHelper.HasErrors(this);

    string System.ComponentModel.IDataErrorInfo.Error => string.Empty;

    public string this[string columnName] => DevExpress.Mvvm.IDataErrorInfoHelper.GetErrorText(this, columnName);

    /// <summary>
    /// "Item[]" is the indexer's property name, so bindings to per-column error text read it again.
    /// </summary>
    protected void RaiseDataAnnotationsChanged() => RaisePropertyChanged("Item[]");
}
