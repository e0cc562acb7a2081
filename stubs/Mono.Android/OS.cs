// Stands in for Android.OS: the main looper (one UI thread with a message queue and a SynchronizationContext), Handler, Bundle, CountDownTimer.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;

namespace Android.OS
{
	public interface IParcelable : Android.Runtime.IJavaObject { }

	/// <summary>The UI thread. Messages run one at a time; an exception in one is printed by the device and the loop goes on.</summary>
	public sealed class Looper
	{
		sealed class Msg { public long Due, Seq; public Action Run; public object Owner; }
		static readonly Lazy<Looper> main = new Lazy<Looper>(() => new Looper(), LazyThreadSafetyMode.ExecutionAndPublication);
		static readonly Stopwatch clock = Stopwatch.StartNew();
		readonly object gate = new object();
		readonly List<Msg> queue = new List<Msg>();
		readonly Thread thread;
		long seq; bool busy; int operations;

		Looper()
		{
			SynchronizationContext = new UiContext(this);
			thread = new Thread(Loop) { IsBackground = true, Name = "main" };
			thread.Start();
		}
		public static Looper MainLooper => main.Value;
		/// <summary>
		/// This stub returns a looper only on its one main thread and null elsewhere. Android
		/// returns the looper that the calling thread itself prepared.
		/// </summary>
		public static Looper MyLooper() => main.IsValueCreated && main.Value.IsCurrentThread ? main.Value : null;
		public Thread Thread => thread;
		public bool IsCurrentThread => Thread.CurrentThread == thread;
		public SynchronizationContext SynchronizationContext { get; private set; }
		internal static long Now => clock.ElapsedMilliseconds;

		void Loop()
		{
			SynchronizationContext.SetSynchronizationContext(SynchronizationContext);
			while (true)
			{
				Msg m;
				lock (gate)
				{
					while (true)
					{
						if (queue.Count > 0)
						{
							long wait = queue[0].Due - Now;
							if (wait <= 0) { m = queue[0]; queue.RemoveAt(0); busy = true; break; }
							Monitor.Wait(gate, (int)Math.Min(wait, 1000));
						}
						else Monitor.Wait(gate);
					}
				}
				try { m.Run(); }
				catch (Exception e) when (!(e is ThreadAbortException)) { Android.App.Phone.ReportError(e); }
				finally { lock (gate) { busy = false; Monitor.PulseAll(gate); } }
			}
		}

		internal void Enqueue(Action run, long delayMs, object owner = null)
		{
			if (run == null) return;
			lock (gate)
			{
				var m = new Msg { Due = Now + Math.Max(0, delayMs), Seq = ++seq, Run = run, Owner = owner };
				int i = queue.Count;
				while (i > 0 && (queue[i - 1].Due > m.Due)) i--;
				queue.Insert(i, m);
				Monitor.PulseAll(gate);
			}
		}
		internal void Remove(Action run, object owner)
		{
			lock (gate) queue.RemoveAll(m => (run == null || m.Run == run) && (owner == null || m.Owner == owner));
		}
		internal void Operation(int delta) { lock (gate) { operations += delta; Monitor.PulseAll(gate); } }

		/// <summary>
		/// Waits until nothing is due in the queue, the UI thread is not running a message and no async void method
		/// started on it is still running, unless a dialog waits for the user's answer, for a quiet spell of 30 ms;
		/// false when the timeout passes first.
		/// </summary>
		public bool WaitIdle(int timeoutMs)
		{
			long end = Now + timeoutMs;
			while (true)
			{
				bool answering = Android.App.Phone.AwaitsAnswer;
				lock (gate)
				{
					if (!busy && (operations <= 0 || answering) && (queue.Count == 0 || queue[0].Due > Now))
					{
						Monitor.Wait(gate, 30);
						if (!busy && (operations <= 0 || answering) && (queue.Count == 0 || queue[0].Due > Now)) return true;
						continue;
					}
					long left = end - Now;
					if (left <= 0) return false;
					Monitor.Wait(gate, (int)Math.Min(left, 50));
				}
			}
		}

		sealed class UiContext : SynchronizationContext
		{
			readonly Looper looper;
			public UiContext(Looper l) { looper = l; }
			public override void Post(SendOrPostCallback d, object state) => looper.Enqueue(() => d(state), 0);
			public override void Send(SendOrPostCallback d, object state)
			{
				if (looper.IsCurrentThread) { d(state); return; }
				Exception error = null;
				using (var done = new ManualResetEventSlim())
				{
					looper.Enqueue(() => { try { d(state); } catch (Exception e) { error = e; } finally { done.Set(); } }, 0);
					done.Wait();
				}
				if (error != null) throw new System.Reflection.TargetInvocationException(error);
			}
			public override void OperationStarted() => looper.Operation(1);
			public override void OperationCompleted() => looper.Operation(-1);
			public override SynchronizationContext CreateCopy() => this;
		}
	}

	public class Handler : Java.Lang.Object
	{
		/// <summary>
		/// Without an argument this stub always binds to the main looper. Android's parameterless
		/// Handler uses the calling thread's looper and throws when that thread has none.
		/// </summary>
		public Handler() : this(Looper.MainLooper) { }
		public Handler(Looper looper) { Looper = looper; }
		public Looper Looper { get; }
		/// <summary>
		/// This stub returns true every time, whereas Android returns false when the looper is
		/// quitting and the message cannot be queued.
		/// </summary>
		public bool Post(Action action) { Looper.Enqueue(action, 0, this); return true; }
		public bool PostDelayed(Action action, long delayMillis) { Looper.Enqueue(action, delayMillis, this); return true; }
		public void RemoveCallbacks(Action action) => Looper.Remove(action, this);
	}

	public abstract class CountDownTimer : Java.Lang.Object
	{
		readonly long total, interval; long end;
		protected CountDownTimer(long millisInFuture, long countDownInterval) { total = millisInFuture; interval = countDownInterval; }
		public abstract void OnTick(long millisUntilFinished);
		public abstract void OnFinish();
		public CountDownTimer Start() { end = Looper.Now + total; Looper.MainLooper.Enqueue(Tick, 0, this); return this; }
		public void Cancel() => Looper.MainLooper.Remove(null, this);
		void Tick() { long left = end - Looper.Now; if (left <= 0) OnFinish(); else { OnTick(left); Looper.MainLooper.Enqueue(Tick, Math.Min(interval, left), this); } }
	}

	/// <summary>A key-value bag; Put/Get carry any object, so a stand-in can pass a request in-process.</summary>
	public class Bundle : Java.Lang.Object, IParcelable
	{
		readonly Dictionary<string, object> map = new Dictionary<string, object>();
		public Bundle() { }
		public Bundle(Bundle other) { PutAll(other); }
		public void Put(string key, object value) => map[key] = value;
		public object Get(string key) { object v; return map.TryGetValue(key, out v) ? v : null; }
		T Get<T>(string key, T def) => map.TryGetValue(key, out object v) && v is T t ? t : def;
		public void PutString(string key, string value) => map[key] = value;
		public string GetString(string key) => Get<string>(key, null);
		public string GetString(string key, string defaultValue) => Get(key, defaultValue);
		public void PutInt(string key, int value) => map[key] = value;
		public int GetInt(string key, int defaultValue = 0) => Get(key, defaultValue);
		public void PutBoolean(string key, bool value) => map[key] = value;
		public bool GetBoolean(string key, bool defaultValue = false) => Get(key, defaultValue);
		public void PutBundle(string key, Bundle value) => map[key] = value;
		public Bundle GetBundle(string key) => Get<Bundle>(key, null);
		public void PutAll(Bundle other) { if (other != null) foreach (var kv in other.map) map[kv.Key] = kv.Value; }
		public bool ContainsKey(string key) => map.ContainsKey(key);
		public ICollection<string> KeySet() => map.Keys.ToList();
		public bool IsEmpty => map.Count == 0;
		public override string ToString() => string.Join("; ", map.Select(kv => kv.Key + "=" + kv.Value));
	}
}
