// Stand-in for Xam.Plugins.Messaging: each call is handed to the phone's dialler, SMS or e-mail app.
namespace Plugin.Messaging
{
	public interface IPhoneCallTask
	{
		bool CanMakePhoneCall { get; }
		void MakePhoneCall(string number, string name = null);
	}

	public interface ISmsTask
	{
		bool CanSendSms { get; }
		void SendSms(string recipient, string message);
	}

	public interface IEmailTask
	{
		bool CanSendEmail { get; }
		void SendEmail(string to, string subject, string message);
	}

	public static class MessagingPlugin
	{
		public static IPhoneCallTask PhoneDialer { get; } = new PhoneTasks();
		public static ISmsTask SmsMessenger { get; } = new PhoneTasks();
		public static IEmailTask EmailMessenger { get; } = new PhoneTasks();
	}

	class PhoneTasks : IPhoneCallTask, ISmsTask, IEmailTask
	{
		/// <summary>
		/// All three capabilities are fixed at true here, while the plugin asks the device whether
		/// it can call, text or send mail.
		/// </summary>
		public bool CanMakePhoneCall => true;
		public bool CanSendSms => true;
		public bool CanSendEmail => true;

		public void MakePhoneCall(string number, string name = null) => Stubs.Phone.Current.Report("dial " + number);
		public void SendSms(string recipient, string message) => Stubs.Phone.Current.Report("sms " + recipient + ": " + message);
		public void SendEmail(string to, string subject, string message) => Stubs.Phone.Current.Report("email " + to + " \"" + subject + "\": " + message);
	}

	public class EmailSettings
	{
		public bool UseStrictMode { get; set; }
	}

	public class MessagingSettings
	{
		public EmailSettings Email { get; } = new EmailSettings();
	}

	public interface IMessaging
	{
		MessagingSettings Settings();
	}

	public static class CrossMessaging
	{
		public static IMessaging Current { get; } = new Messaging();

		class Messaging : IMessaging
		{
			readonly MessagingSettings settings = new MessagingSettings();
			public MessagingSettings Settings() => settings;
		}
	}
}
