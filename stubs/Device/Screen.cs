// Part of the phone stand-in: reads the app's element tree as a screen of text lines and acts on it
// through the entry points a renderer uses.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using RentaZa.PCL.CustomControls;
using Refractored.XamForms.PullToRefresh;
using Xamarin.Forms;
using Xamarin.Forms.Maps;
using Xamarin.Forms.Platform.Android;

namespace Device
{
	/// <summary>One visible thing on the screen, with what a tap on it reaches.</summary>
	public class Item
	{
		public Element Element;
		public string Text;
		public int Depth;
		public ListView List;
		public Cell Cell;
		public Pin Pin;
	}

	public static class Screen
	{
		public static List<Item> Items()
		{
			var items = new List<Item>();
			var main = Application.Current?.MainPage;
			if (main == null)
				return items;
			Walk(main, 0, 0, items, null, null);
			foreach (var modal in main.Navigation.ModalStack)
			{
				items.Add(new Item { Text = "modal:", Depth = 0 });
				Walk(modal, 1, 0, items, null, null);
			}
			return items;
		}

		static void Walk(Element element, int depth, double x, List<Item> items, ListView list, Cell cell)
		{
			if (element is VisualElement visual)
			{
				if (!visual.IsVisible)
					return;
				x += visual.X + visual.TranslationX;
				// Moved out of the screen to the left, as the closed side menu is.
				if (visual.Width > 0 && x + visual.Width <= 0)
					return;
			}
			void Add(string text) => items.Add(new Item { Element = element, Text = text, Depth = depth, List = list, Cell = cell });

			switch (element)
			{
				case ToggleButton toggle:
					Add((toggle.IsChecked ? "[x] " : "[ ] ") + "(image: " + File(toggle.Source) + ")");
					return;
				case Button button:
					Add("[" + button.Text + "]");
					return;
				case Label label:
					if (!string.IsNullOrEmpty(label.Text))
						Add(label.Text);
					return;
				case Entry entry:
					Add("<" + (entry.Placeholder ?? entry.StyleId) + ": " + (entry.IsPassword ? new string('*', entry.Text?.Length ?? 0) : entry.Text) + ">");
					return;
				case Image image:
					if (image.GestureRecognizers.Count > 0)
						Add("(image: " + File(image.Source) + ")");
					return;
				case WebView web:
					Add("web: " + Page(web.Source));
					return;
				case ActivityIndicator indicator:
					if (indicator.IsRunning)
						Add("(loading)");
					return;
				case ProgressBar progress:
					Add("(progress " + (int)(progress.Progress * 100) + "%)");
					return;
				case Map map:
					foreach (var pin in map.Pins)
						items.Add(new Item { Element = pin, Text = "pin: " + pin.Label + " - " + pin.Address?.Replace("\n", "").Trim(), Depth = depth, Pin = pin });
					return;
				case ListView listView:
					foreach (var row in ((ITemplatedItemsView<Cell>)listView).TemplatedItems)
					{
						items.Add(new Item { Element = row, Text = "row:", Depth = depth, List = listView, Cell = row });
						if (row is ViewCell viewCell && viewCell.View != null)
							Walk(viewCell.View, depth + 1, 0, items, listView, row);
						else if (row is TextCell textCell)
							items.Add(new Item { Element = row, Text = textCell.Text + " " + textCell.Detail, Depth = depth + 1, List = listView, Cell = row });
					}
					return;
				case CarouselView carousel:
					var list2 = (carousel.ItemsSource as IEnumerable)?.Cast<object>().ToList();
					if (list2 != null && carousel.Position < list2.Count && carousel.ItemTemplate != null)
					{
						var content = (View)carousel.ItemTemplate.CreateContent();
						content.BindingContext = list2[carousel.Position];
						items.Add(new Item { Element = carousel, Text = "page " + (carousel.Position + 1) + " of " + list2.Count + ":", Depth = depth });
						Walk(content, depth + 1, 0, items, null, null);
					}
					return;
			}
			foreach (var child in element.LogicalChildren)
				Walk(child, depth, element is VisualElement ? x : 0, items, list, cell);
		}

		static string File(ImageSource source)
		{
			return source is FileImageSource file ? file.File : source is StreamImageSource ? "picture" : source?.ToString();
		}

		static string Page(WebViewSource source)
		{
			if (source is UrlWebViewSource url)
				return url.Url;
			if (source is HtmlWebViewSource html)
			{
				var title = Regex.Match(html.Html ?? "", "<title>(.*?)</title>|<h1>(.*?)</h1>", RegexOptions.Singleline);
				return title.Success ? title.Groups[1].Value + title.Groups[2].Value : "(html)";
			}
			return "";
		}

		/// <summary>Lets pending work (network, animations) finish, then gives the screen.</summary>
		public static string Settled()
		{
			var quiet = 0;
			for (int i = 0; i < 400 && quiet < 8; i++)
			{
				System.Threading.Thread.Sleep(50);
				quiet = Stubs.MainLoop.IsIdle && ModernHttpClient.NativeMessageHandler.InFlight == 0 ? quiet + 1 : 0;
			}
			return Stubs.MainLoop.Run(() => System.Threading.Tasks.Task.FromResult(Render()));
		}

		public static string Render()
		{
			var text = new StringBuilder();
			foreach (var item in Items())
				text.Append(new string(' ', item.Depth * 2)).AppendLine(item.Text);
			foreach (var dialog in Stubs.Dialogs.Pending)
				text.AppendLine(Stubs.Dialogs.Describe(dialog));
			return text.ToString();
		}

		/// <summary>The first visible element whose text, image file or x:Name is the text, else
		/// the first that contains it.</summary>
		static Item Find(string text)
		{
			var items = Items().Where(i => i.Element != null).ToList();
			bool Named(Element e) => e != null && (e.StyleId == text || Named(e.Parent));
			bool Is(Item i) => i.Text == text || i.Text == "[" + text + "]" || i.Text.Contains("(image: " + text + ")") || Named(i.Element);
			return items.FirstOrDefault(Is) ?? items.FirstOrDefault(i => i.Text.ToLowerInvariant().Contains(text.ToLowerInvariant()));
		}

		public static bool Tap(string text)
		{
			var item = Find(text);
			if (item == null)
				return false;
			if (item.Pin != null)
			{
				item.Pin.SendInfoWindowClick();
				return true;
			}
			if (item.Element is Button button)
			{
				((IButtonController)button).SendClicked();
				return true;
			}
			for (var element = item.Element; element != null && element != item.Cell; element = element.Parent)
			{
				var tap = (element as View)?.GestureRecognizers.OfType<TapGestureRecognizer>().FirstOrDefault();
				if (tap != null)
				{
					tap.SendTapped((View)element);
					return true;
				}
			}
			if (item.List != null)
			{
				var index = ((ITemplatedItemsView<Cell>)item.List).TemplatedItems.GetGlobalIndexOfItem(item.Cell.BindingContext);
				item.List.NotifyRowTapped(index, item.Cell);
				return true;
			}
			return false;
		}

		public static bool Type(string name, string text)
		{
			var items = Items();
			var entry = items.Select(i => i.Element).OfType<Entry>().FirstOrDefault(e => e.Placeholder == name || e.StyleId == name)
				?? items.SkipWhile(i => i.Text != name).Select(i => i.Element).OfType<Entry>().FirstOrDefault();
			if (entry == null)
				return false;
			entry.Text = text;
			return true;
		}

		/// <summary>Moves a carousel on screen one page, else pans the side menu.</summary>
		public static bool Swipe(int direction)
		{
			var carousel = Items().Select(i => i.Element).OfType<CarouselView>().FirstOrDefault();
			if (carousel != null)
			{
				var count = (carousel.ItemsSource as IEnumerable)?.Cast<object>().Count() ?? 0;
				carousel.Position = System.Math.Min(System.Math.Max(carousel.Position - direction, 0), count - 1);
				return true;
			}
			var pan = FindPan(Application.Current.MainPage);
			if (pan == null)
				return false;
			var controller = (IPanGestureController)pan.Value.Recognizer;
			controller.SendPanStarted(pan.Value.View, 1);
			controller.SendPan(pan.Value.View, 50 * direction, 0, 1);
			controller.SendPanCompleted(pan.Value.View, 1);
			return true;
		}

		static (View View, PanGestureRecognizer Recognizer)? FindPan(Element element)
		{
			var pan = (element as View)?.GestureRecognizers.OfType<PanGestureRecognizer>().FirstOrDefault();
			if (pan != null)
				return ((View)element, pan);
			return element.LogicalChildren.Select(FindPan).FirstOrDefault(p => p != null);
		}

		public static bool Pull()
		{
			var layout = Items().Select(i => i.Element?.Parent).FirstOrDefault(FindPull);
			return layout != null && Pulled(layout).SendPull();
		}

		static bool FindPull(Element element) => Pulled(element) != null;

		static PullToRefreshLayout Pulled(Element element)
		{
			for (; element != null; element = element.Parent)
				if (element is PullToRefreshLayout pull)
					return pull;
			return null;
		}
	}
}
