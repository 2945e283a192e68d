/*
 * Keeps browser-style back and forward history for a single current directory path using two
 * stacks. SetCurrentPath seeds or replaces the current path without touching history. NavigateTo
 * records a step only once a current path exists, so a caller must seed the path first. NavigateTo
 * pushes the old path onto the back stack and empties the forward stack. GoBack and GoForward move
 * the current path between the two stacks and return the new path, or null when there is nowhere
 * to go.
 */
using SyviDor.Remote.Client.ViewComponents;

namespace SyviDor.Remote.Client.Services.FileBrowser
{
    /// <summary>
    /// Manages directory navigation history for a file browser component.
    /// Provides back and forward navigation functionality similar to a web browser.
    /// </summary>
    /// <remarks>
    /// <see cref="FileBrowserNavigation"/> encapsulates the navigation logic for browsing directories,
    /// it maintains current, back, and forward stacks to track navigation history.
    /// <br/>
    /// This class ensures that directories are not navigated to redundantly and provides
    /// safe navigation methods that return paths only when navigation occurs.
    /// </remarks>
    public class FileBrowserNavigation
    {
        /// <summary>
        /// The most recently left directory is on top; only NavigateTo and GoForward push here.
        /// </summary>
        private readonly Stack<string> _backStack = new Stack<string>();
        /// <summary>
        /// Filled only by GoBack and emptied whenever NavigateTo records a new step, so forward
        /// history exists only after going back.
        /// </summary>
        private readonly Stack<string> _forwardStack = new Stack<string>();

        /// <summary>
        /// Initializes a new instance of the <see cref="FileBrowserNavigation"/> class.
        /// </summary>
        public FileBrowserNavigation()
        {

        }

        /// <summary>
        /// Gets the current directory path.
        /// </summary>
        public string CurrentPath { get; private set; }

        /// <summary>
        /// Gets a value indicating whether backward navigation is possible.
        /// </summary>
        /// <value><see langword="true"/> if there are directories in the back stack; otherwise, <see langword="false"/>.</value>
        public bool CanGoBack => _backStack.Count > 0;

        /// <summary>
        /// Gets a value indicating whether forward navigation is possible.
        /// </summary>
        /// <value><see langword="true"/> if there are directories in the forward stack; otherwise, <see langword="false"/>.</value>
        public bool CanGoForward => _forwardStack.Count > 0;

        /// <summary>
        /// Navigates to a new directory path, updating the navigation history.
        /// </summary>
        /// <param name="path">The directory path to navigate to.</param>
        /// <remarks>
        /// This method pushes the current path onto the back stack, updates the current path,
        /// and clears the forward stack. If there is no current path or the path is the same
        /// as the current path, no action is taken.
        /// </remarks>
        public void NavigateTo(string path)
        {
            // Don't navigate without a current path or if already in this directory
            if (string.IsNullOrEmpty(CurrentPath) || string.Equals(CurrentPath, path, StringComparison.OrdinalIgnoreCase))
            {
                // The path comparison ignores case, so moving from /Data to /data adds no history
                // and keeps the old spelling as CurrentPath.
                return;
            }

            // Push current path to back stack and update current path
            _backStack.Push(CurrentPath);
            // Example: after SetCurrentPath("/"), NavigateTo("/a") and NavigateTo("/a/b"), the
            // back stack holds /a above /, and CurrentPath is /a/b.
            CurrentPath = path;

            // Clear forward stack when navigating to a new location
            _forwardStack.Clear();
        }

        /// <summary>
        /// Navigates backward to the previous directory in the history.
        /// </summary>
        /// <returns>The previous directory path if navigation is possible; otherwise, <see langword="null"/>.</returns>
        /// <remarks>
        /// This method pops the previous directory from the back stack, pushes the current path
        /// onto the forward stack, updates the current path, and returns the new current path.
        /// If backward navigation is not possible, returns <see langword="null"/>.
        /// </remarks>
        public string? GoBack()
        {
            if (!CanGoBack || string.IsNullOrEmpty(CurrentPath))
            {
                return null;
            }

            // Continuing the example, GoBack pushes /a/b onto the forward stack and makes /a
            // current; a NavigateTo("/c") after that discards /a/b.
            _forwardStack.Push(CurrentPath);
            CurrentPath = _backStack.Pop();
            return CurrentPath;
        }

        /// <summary>
        /// Navigates forward to the next directory in the history.
        /// </summary>
        /// <returns>The next directory path if navigation is possible; otherwise, <see langword="null"/>.</returns>
        /// <remarks>
        /// This method pops the next directory from the forward stack, pushes the current path
        /// onto the back stack, updates the current path, and returns the new current path.
        /// If forward navigation is not possible, returns <see langword="null"/>.
        /// </remarks>
        public string? GoForward()
        {
            if (!CanGoForward || string.IsNullOrEmpty(CurrentPath))
            {
                return null;
            }

            // Mirror of GoBack: the current path becomes the newest back entry before the forward
            // entry is taken.
            _backStack.Push(CurrentPath);
            CurrentPath = _forwardStack.Pop();
            return CurrentPath;
        }

        /// <summary>
        /// Sets the current directory path without modifying navigation history.
        /// </summary>
        /// <param name="path">The directory path to set as current.</param>
        /// <remarks>
        /// This method updates the current path without pushing to or clearing the navigation stacks.
        /// Use this method for programmatic navigation that should not affect user navigation history.
        /// </remarks>
        public void SetCurrentPath(string path)
        {
            // Both stacks keep their entries, so back and forward still lead to paths recorded
            // before this call; a null or empty value here also makes NavigateTo, GoBack and
            // GoForward do nothing.
            CurrentPath = path;
        }
    }
}
