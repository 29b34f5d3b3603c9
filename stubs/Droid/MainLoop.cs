// Stand-in for Android's main looper: the app's one UI thread, with a SynchronizationContext, that
// runs posted work in order.
using System;
using System.Collections.Concurrent;
using System.Threading;
using System.Threading.Tasks;

namespace Stubs
{
	public static class MainLoop
	{
		static readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();
		static Thread thread;
		static volatile bool busy;

		public static bool IsMainThread => Thread.CurrentThread == thread;

		/// <summary>True while no work is queued or running on the UI thread and no animation runs.</summary>
		public static bool IsIdle => !busy && queue.Count == 0 && !Animating;

		/// <summary>Set while the animation ticker runs.</summary>
		public static bool Animating { get; set; }

		/// <summary>Starts the UI thread once; later calls do nothing.</summary>
		public static void Start()
		{
			lock (queue)
			{
				if (thread != null)
					return;
				// A phone keeps threads ready for the app's blocking network waits.
				ThreadPool.SetMinThreads(32, 32);
				thread = new Thread(Loop) { IsBackground = true, Name = "main" };
				thread.Start();
			}
		}

		public static void Post(Action action)
		{
			Start();
			queue.Add(action);
		}

		/// <summary>Runs the work on the UI thread and waits for it, awaits included.</summary>
		public static T Run<T>(Func<Task<T>> work)
		{
			var done = new TaskCompletionSource<T>();
			Post(async () =>
			{
				try { done.SetResult(await work()); }
				catch (Exception e) { done.SetException(e); }
			});
			return done.Task.GetAwaiter().GetResult();
		}

		public static void Run(Action work)
		{
			Run(() => { work(); return Task.FromResult(true); });
		}

		static void Loop()
		{
			SynchronizationContext.SetSynchronizationContext(new LoopContext());
			foreach (var action in queue.GetConsumingEnumerable())
			{
				busy = true;
				try
				{
					action();
				}
				catch (Exception e)
				{
					Console.Error.WriteLine("app error: " + e);
				}
				busy = queue.Count > 0;
			}
		}

		class LoopContext : SynchronizationContext
		{
			public override void Post(SendOrPostCallback d, object state)
			{
				MainLoop.Post(() => d(state));
			}

			public override void Send(SendOrPostCallback d, object state)
			{
				if (IsMainThread)
					d(state);
				else
					MainLoop.Run(() => d(state));
			}

			public override SynchronizationContext CreateCopy()
			{
				return this;
			}
		}
	}
}
