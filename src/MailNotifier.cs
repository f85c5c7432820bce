using System;
using System.Text;

/// <summary>
/// 数据生成中心的业务流程处理引擎
/// </summary>
internal sealed class MailNotifier
{
	#region app\gui\

	/// <summary>
	/// 程序(不是窗体和进度条等)的上一级目录,用于参数的保存
	/// </summary>
	private AppController _context;

	/// <summary>
	/// 任务业务实例
	/// </summary>
	private JobSettings _job;
	#endregion

	#region app\gui\程序服务提供者

	public MailNotifier(AppController context, JobSettings job)
	{
		SetContext(context);
		SetJob(job);
		InitializeSettings();
	}

	/// <summary>
	/// 程序(不是窗体和进度条等)的上一级目录,用于参数的保存
	/// </summary>
	public AppController GetContext()
	{
		return _context;
	}

	/// <summary>
	/// 程序(不是窗体和进度条等)的上一级目录,用于参数的保存
	/// </summary>
	public void SetContext(AppController value)
	{
		_context = value;
	}
	#endregion
	#region app\数据

	/// <summary>
	/// 任务业务实例
	/// </summary>
	public JobSettings GetJob()
	{
		return _job;
	}

	/// <summary>
	/// 任务业务实例
	/// </summary>
	public void SetJob(JobSettings value)
	{
		_job = value;
	}
	#endregion

	#region app\//属性

	/// <summary>
	/// 所依赖的父窗口路径
	/// </summary>
	private string _subject;

	/// <summary>
	/// 所依赖的父窗口路径.
	/// </summary>
	public string GetSubject()
	{
		return _subject;
	}

	/// <summary>
	/// 所依赖的父窗口路径.
	/// </summary>
	private void SetSubject(string value)
	{
		_subject = value;
	}
	#endregion

	#region app\//行为

	/// <summary>
	/// 发送邮件通知
	/// </summary>
	public bool SendNotification()
	{
		if (GetJob().GetDeliveryChannel() != DeliveryChannel.邮件)
		{
			return true;
		}
		if (!GetJob().GetHasFindings() && !GetJob().GetMailAlways())
		{
			return true;
		}
		var sender = new Mailer.SMTPSender();
		sender.SetHost(GetContext().GetSettings().GetHost());
		sender.SetPort(GetContext().GetSettings().GetPort());
		sender.SetFromAddress(GetContext().GetSettings().GetFromAddress());
		sender.SetFromName(GetContext().GetSettings().GetFromName());
		sender.SetRequiresAuth(GetContext().GetSettings().GetRequiresAuth());
		sender.SetUserName(GetContext().GetSettings().GetUserName());
		sender.SetPassword(GetContext().GetSettings().GetPassword());
		sender.SetSecurityMode(GetContext().GetSettings().GetSecurityMode());
		sender.SetAcceptAnyCertificate(GetContext().GetSettings().GetAcceptAnyCertificate());
		sender.SetToAddresses(GetJob().GetRecipient());
		sender.SetSubject(BuildSubject());
		sender.SetBody(BuildBody());
		if (!sender.Send())
		{
			GetContext().GetLog().WriteEntry(string.Format(ResourceStrings.GetString(1973693855), sender.GetStatusMessage()), LogLevel.Error);
		}
		return true;
	}

	/// <summary>
	/// 弹出参数设置的界面,在其中新增/修改一条记录
	/// </summary>
	public bool ShowResult()
	{
		var result = false;
		using (var form = new MainForm2())
		{
			form.SetNotifier(this);
			if (form.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				result = true;
			}
		}
		return result;
	}
	#endregion

	#region app\内部

	/// <summary>
	/// 初始化参数的设置
	/// </summary>
	private void InitializeSettings()
	{
	}

	/// <summary>
	/// 邮件通知的主题
	/// </summary>
	private string BuildSubject()
	{
		var subject = string.Empty;
		if (GetJob().GetHasFindings())
		{
			subject = ResourceStrings.GetString(1973694072);
			if (GetJob().GetCheckAccounts())
			{
				subject += ResourceStrings.GetString(1973693527);
			}
		}
		else
		{
			subject = ResourceStrings.GetString(1973693953);
		}
		return subject;
	}

	/// <summary>
	/// 邮件通知的内容
	/// </summary>
	private string BuildBody()
	{
		var body = string.Empty;
		if (GetJob().GetHasFindings())
		{
			body = GetJob().GetLog().ToString();
		}
		else
		{
			body = ResourceStrings.GetString(1973694194);
			if (GetJob().GetCheckAccounts())
			{
				body += ResourceStrings.GetString(1973693527);
			}
			body += ResourceStrings.GetString(1973705312);
			body = body + Environment.NewLine + Environment.NewLine + GetJob().GetLog().ToString();
		}
		body += string.Format(ResourceStrings.GetString(1973694293), Environment.NewLine + Environment.NewLine, GetJob().GetJobName(), DateTime.Now.ToString());
		return body;
	}
	#endregion
}
