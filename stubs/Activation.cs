/*
 * Stand-in for what Windows' COM runtime and AxHost do to bring a wrapper's control to life, which
 * Mono lacks: its AxHost.CreateHandle throws NotSupportedException off Windows, and its
 * ConnectionPointCookie throws from its constructor and again from its finalizer. Activate puts the
 * control where AxHost.GetOcx() finds it, calls the wrapper's own AttachInterfaces as AxHost does,
 * and advises the event sink on the control as a connection point would. It never calls CreateSink.
 */
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;

namespace XtremeShortcutBar
{
	public static class Activation
	{
		public static void Activate<TSink>(AxHost wrapper, StandInControl<TSink> control, TSink sink) where TSink : class
		{
			const BindingFlags hidden = BindingFlags.Instance | BindingFlags.NonPublic;
			typeof(AxHost).GetField("instance", hidden).SetValue(wrapper, control);
			typeof(AxHost).GetMethod("AttachInterfaces", hidden).Invoke(wrapper, null);
			control.Advise(sink);
		}
	}

	/// <summary>
	/// The connection point of a stand-in control: the sinks advised on it, in order.
	/// </summary>
	public abstract class StandInControl<TSink> where TSink : class
	{
		protected readonly List<TSink> Sinks = new List<TSink>();

		public void Advise(TSink sink)
		{
			Sinks.Add(sink);
		}
	}
}
