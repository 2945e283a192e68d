/*
 * Finds a view for a view model by naming convention, builds it through dependency injection and
 * runs its XAML initialization.
 */
namespace SyviDor.Remote.Client.Services.Dialogs;

using Microsoft.Extensions.DependencyInjection;
using System;
using System.Windows;

public class ViewFactory
{
    private readonly IServiceProvider serviceProvider;

    public ViewFactory(IServiceProvider serviceProvider)
    {
        this.serviceProvider = serviceProvider;
    }

    public DependencyObject CreateView(object viewModel)
    {
        var viewType = this.ResolveViewType(viewModel);
        // Constructor parameters are filled from the service provider, so views may take services.
        var view = (DependencyObject)ActivatorUtilities.CreateInstance(this.serviceProvider, viewType);

        InvokeInitializeComponents(view);
        return view;
    }

    private Type ResolveViewType(object viewModel)
    {
        // Every ViewModel substring in the full type name is replaced, ignoring case, so
        // Foo.ViewModels.LoginViewModel maps to Foo.Views.LoginView. The view must live in the
        // view model's own assembly, or an InvalidOperationException is thrown.
        var viewName = viewModel.GetType().FullName?.Replace("ViewModel", "View", StringComparison.OrdinalIgnoreCase);
        return viewModel.GetType().Assembly.GetType(viewName ?? string.Empty) ?? throw new InvalidOperationException("Couldn't find view for view-model " + viewModel.GetType().Name);
    }

    private void InvokeInitializeComponents(DependencyObject view)
    {
        // The lookup finds a public InitializeComponent by name; a view without one is returned as
        // constructed.
        view.GetType().GetMethod("InitializeComponent")?.Invoke(view, null);
    }
}
