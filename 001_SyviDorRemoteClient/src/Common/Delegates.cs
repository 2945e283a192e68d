/*
 * Delegate for event handlers that return a Task, so whoever raises the event can await its
 * subscribers.
 */
using System;
using System.Threading.Tasks;

namespace SyviDor.Remote.Client.Common;

public delegate Task AsyncEventHandler<TEventArgs>(object sender, TEventArgs e) where TEventArgs : EventArgs;
