using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

/// <summary>
/// 分类管理程序的业务流程对象集
/// </summary>
internal sealed partial class JobSettings
{
	#region app\gui\程序服务提供者

	/// <summary>
	/// 程序(不是窗体和进度条等)的上一级目录,用于参数的保存
	/// </summary>
	private AppController _context;

	/// <summary>
	/// 任务标识
	/// </summary>
	private Guid _jobId;

	#endregion

	#region app\事件处理中需使用到的成员

	/// <summary>
	/// 任务名称
	/// </summary>
	private string _jobName;

	/// <summary>
	/// 任务执行的模式
	/// </summary>
	private ImportMode _sourceKind;

	/// <summary>
	/// SNC的打包格式 
	/// </summary>
	private FileKind _fileFormat;

	/// <summary>
	/// 任务是否存在
	/// </summary>
	private bool _isEnabled;

	/// <summary>
	/// 任务计划名称
	/// </summary>
	private string _filePath;

	/// <summary>
	/// 每日生成的时间
	/// </summary>
	private string _codeColumn;

	/// <summary>
	/// 文件最大允许生成的大小,单位M
	/// </summary>
	private string _nameColumn;

	/// <summary>
	/// 是否同时生成DBF文件
	/// </summary>
	private bool _useFilter;

	private string _filterColumn;

	/// <summary>
	/// 副DBF占用的最大字节数
	/// </summary>
	private string _filterValue;

	/// <summary>
	/// 完成后启用BC
	/// </summary>
	private bool _hasHeader;

	/// <summary>
	/// 完成后BC执行的任务
	/// </summary>
	private string _accountColumn;

	/// <summary>
	/// 处理结果的主通知方式
	/// </summary>
	private DeliveryChannel _deliveryChannel;

	/// <summary>
	/// 是否激活短信通知
	/// </summary>
	private bool _skipResultWindow;

	/// <summary>
	/// 是否激活邮件通知
	/// </summary>
	private bool _mailAlways;

	/// <summary>
	/// 邮件是否房子附件通知
	/// </summary>
	private bool _reportNotFound;

	/// <summary>
	/// 邮件通知的邮件地址
	/// </summary>
	private string _recipient;

	/// <summary>
	/// GBLTABLE数据
	/// </summary>
	private DataTable _recordTable;

	private bool _checkAccounts;

	/// <summary>
	/// 小库安装路径
	/// </summary>
	private string _sourceFolder;

	/// <summary>
	/// 小库安装路径下的数据库路径
	/// </summary>
	private string _unit;

	/// <summary>
	/// 是否有完整模式的证据
	/// </summary>
	private bool _filterStatuses;

	/// <summary>
	/// Dir.Dat的位置
	/// </summary>
	private string _statuses;

	/// <summary>
	/// 是否写日志
	/// </summary>
	private bool _excludeStatuses;

	/// <summary>
	/// 是否增删改了公共业务数据
	/// </summary>
	private bool _filterCauses;

	/// <summary>
	/// 认证码
	/// </summary>
	private string _causes;

	/// <summary>
	/// 是否输出了iddetail.dat
	/// </summary>
	private bool _excludeCauses;

	/// <summary>
	/// 是否输出了idlink.dat
	/// </summary>
	private bool _validateCodes;

	/// <summary>
	/// 初始化结果内容
	/// </summary>
	private StringBuilder _log;

	/// <summary>
	/// 处理是否成功
	/// </summary>
	private bool _hasFindings;

	/// <summary>
	/// 每天处理的最多图片页数
	/// </summary>
	private int _checkedCount;

	/// <summary>
	/// 状态失败后的提示信息,用于通知调用者
	/// </summary>
	private string _errorMessage;

	/// <summary>
	/// 确认
	/// </summary>
	private bool _isDirty;
	#endregion

	#region app\\任务配置文件参数管理

	public JobSettings(AppController context)
	{
		SetContext(context);
		InitializeSettings();
		BuildRecordTable();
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

	/// <summary>
	/// 任务标识
	/// </summary>
	public Guid GetJobId()
	{
		return _jobId;
	}

	/// <summary>
	/// 任务标识
	/// </summary>
	public void SetJobId(Guid value)
	{
		_jobId = value;
	}

	/// <summary>
	/// 任务名称
	/// </summary>
	public string GetJobName()
	{
		return _jobName;
	}

	/// <summary>
	/// 任务名称
	/// </summary>
	public void SetJobName(string value)
	{
		_jobName = value;
	}

	/// <summary>
	/// 任务执行的模式
	/// </summary>
	public ImportMode GetSourceKind()
	{
		return _sourceKind;
	}

	/// <summary>
	/// 任务执行的模式
	/// </summary>
	public void SetSourceKind(ImportMode value)
	{
		_sourceKind = value;
	}

	/// <summary>
	/// SNC的打包格式 
	/// </summary>
	public FileKind GetFileFormat()
	{
		return _fileFormat;
	}

	/// <summary>
	/// SNC的打包格式 
	/// </summary>
	public void SetFileFormat(FileKind value)
	{
		_fileFormat = value;
	}

	/// <summary>
	/// 任务是否存在
	/// </summary>
	public bool GetIsEnabled()
	{
		return _isEnabled;
	}

	/// <summary>
	/// 任务是否存在
	/// </summary>
	public void SetIsEnabled(bool value)
	{
		_isEnabled = value;
	}

	/// <summary>
	/// 任务计划名称
	/// </summary>
	public string GetFilePath()
	{
		return _filePath;
	}

	/// <summary>
	/// 任务计划名称
	/// </summary>
	public void SetFilePath(string value)
	{
		_filePath = value;
	}

	/// <summary>
	/// 每日生成的时间
	/// </summary>
	public string GetCodeColumn()
	{
		return _codeColumn;
	}

	/// <summary>
	/// 每日生成的时间
	/// </summary>
	public void SetCodeColumn(string value)
	{
		_codeColumn = value;
	}

	/// <summary>
	/// 文件最大允许生成的大小,单位M
	/// </summary>
	public string GetNameColumn()
	{
		return _nameColumn;
	}

	/// <summary>
	/// 文件最大允许生成的大小,单位M
	/// </summary>
	public void SetNameColumn(string value)
	{
		_nameColumn = value;
	}

	/// <summary>
	/// 是否同时生成DBF文件
	/// </summary>
	public bool GetUseFilter()
	{
		return _useFilter;
	}

	/// <summary>
	/// 是否同时生成DBF文件
	/// </summary>
	public void SetUseFilter(bool value)
	{
		_useFilter = value;
	}

	public string GetFilterColumn()
	{
		return _filterColumn;
	}

	public void SetFilterColumn(string value)
	{
		_filterColumn = value;
	}

	/// <summary>
	/// 副DBF占用的最大字节数
	/// </summary>
	public string GetFilterValue()
	{
		return _filterValue;
	}

	/// <summary>
	/// 副DBF占用的最大字节数
	/// </summary>
	public void SetFilterValue(string value)
	{
		_filterValue = value;
	}

	/// <summary>
	/// 完成后启用BC
	/// </summary>
	public bool GetHasHeader()
	{
		return _hasHeader;
	}

	/// <summary>
	/// 完成后启用BC
	/// </summary>
	public void SetHasHeader(bool value)
	{
		_hasHeader = value;
	}

	/// <summary>
	/// 完成后BC执行的任务
	/// </summary>
	public string GetAccountColumn()
	{
		return _accountColumn;
	}

	/// <summary>
	/// 完成后BC执行的任务
	/// </summary>
	public void SetAccountColumn(string value)
	{
		_accountColumn = value;
	}

	/// <summary>
	/// 处理结果的主通知方式
	/// </summary>
	public DeliveryChannel GetDeliveryChannel()
	{
		return _deliveryChannel;
	}

	/// <summary>
	/// 处理结果的主通知方式
	/// </summary>
	public void SetDeliveryChannel(DeliveryChannel value)
	{
		_deliveryChannel = value;
	}

	/// <summary>
	/// 是否激活短信通知
	/// </summary>
	public bool GetSkipResultWindow()
	{
		return _skipResultWindow;
	}

	/// <summary>
	/// 是否激活短信通知
	/// </summary>
	public void SetSkipResultWindow(bool value)
	{
		_skipResultWindow = value;
	}

	/// <summary>
	/// 是否激活邮件通知
	/// </summary>
	public bool GetMailAlways()
	{
		return _mailAlways;
	}

	/// <summary>
	/// 是否激活邮件通知
	/// </summary>
	public void SetMailAlways(bool value)
	{
		_mailAlways = value;
	}

	/// <summary>
	/// 邮件是否房子附件通知
	/// </summary>
	public bool GetReportNotFound()
	{
		return _reportNotFound;
	}

	/// <summary>
	/// 邮件是否房子附件通知
	/// </summary>
	public void SetReportNotFound(bool value)
	{
		_reportNotFound = value;
	}

	/// <summary>
	/// 邮件通知的邮件地址
	/// </summary>
	public string GetRecipient()
	{
		return _recipient;
	}

	/// <summary>
	/// 邮件通知的邮件地址
	/// </summary>
	public void SetRecipient(string value)
	{
		_recipient = value;
	}

	/// <summary>
	/// GBLTABLE数据
	/// </summary>
	public DataTable GetRecordTable()
	{
		return _recordTable;
	}

	/// <summary>
	/// GBLTABLE数据
	/// </summary>
	public void SetRecordTable(DataTable value)
	{
		_recordTable = value;
	}

	public bool GetCheckAccounts()
	{
		return _checkAccounts;
	}

	public void SetCheckAccounts(bool value)
	{
		_checkAccounts = value;
	}

	/// <summary>
	/// 小库安装路径
	/// </summary>
	public string GetSourceFolder()
	{
		return _sourceFolder;
	}

	/// <summary>
	/// 小库安装路径
	/// </summary>
	public void SetSourceFolder(string value)
	{
		_sourceFolder = value;
	}

	/// <summary>
	/// 小库安装路径下的数据库路径
	/// </summary>
	public string GetUnit()
	{
		return _unit;
	}

	/// <summary>
	/// 小库安装路径下的数据库路径
	/// </summary>
	public void SetUnit(string value)
	{
		_unit = value;
	}

	/// <summary>
	/// 是否有完整模式的证据
	/// </summary>
	public bool GetFilterStatuses()
	{
		return _filterStatuses;
	}

	/// <summary>
	/// 是否有完整模式的证据
	/// </summary>
	public void SetFilterStatuses(bool value)
	{
		_filterStatuses = value;
	}

	/// <summary>
	/// Dir.Dat的位置
	/// </summary>
	public string GetStatuses()
	{
		return _statuses;
	}

	/// <summary>
	/// Dir.Dat的位置
	/// </summary>
	public void SetStatuses(string value)
	{
		_statuses = value;
	}

	/// <summary>
	/// 是否写日志
	/// </summary>
	public bool GetExcludeStatuses()
	{
		return _excludeStatuses;
	}

	/// <summary>
	/// 是否写日志
	/// </summary>
	public void SetExcludeStatuses(bool value)
	{
		_excludeStatuses = value;
	}

	/// <summary>
	/// 是否增删改了公共业务数据
	/// </summary>
	public bool GetFilterCauses()
	{
		return _filterCauses;
	}

	/// <summary>
	/// 是否增删改了公共业务数据
	/// </summary>
	public void SetFilterCauses(bool value)
	{
		_filterCauses = value;
	}

	/// <summary>
	/// 认证码
	/// </summary>
	public string GetCauses()
	{
		return _causes;
	}

	/// <summary>
	/// 认证码
	/// </summary>
	public void SetCauses(string value)
	{
		_causes = value;
	}

	/// <summary>
	/// 是否输出了iddetail.dat
	/// </summary>
	public bool GetExcludeCauses()
	{
		return _excludeCauses;
	}

	/// <summary>
	/// 是否输出了iddetail.dat
	/// </summary>
	public void SetExcludeCauses(bool value)
	{
		_excludeCauses = value;
	}

	/// <summary>
	/// 是否输出了idlink.dat
	/// </summary>
	public bool GetValidateCodes()
	{
		return _validateCodes;
	}

	/// <summary>
	/// 是否输出了idlink.dat
	/// </summary>
	public void SetValidateCodes(bool value)
	{
		_validateCodes = value;
	}

	/// <summary>
	/// 初始化结果内容
	/// </summary>
	public StringBuilder GetLog()
	{
		return _log;
	}

	/// <summary>
	/// 初始化结果内容
	/// </summary>
	public void SetLog(StringBuilder value)
	{
		_log = value;
	}

	/// <summary>
	/// 处理是否成功
	/// </summary>
	public bool GetHasFindings()
	{
		return _hasFindings;
	}

	/// <summary>
	/// 处理是否成功
	/// </summary>
	public void SetHasFindings(bool value)
	{
		_hasFindings = value;
	}

	/// <summary>
	/// 每天处理的最多图片页数
	/// </summary>
	public int GetCheckedCount()
	{
		return _checkedCount;
	}

	/// <summary>
	/// 每天处理的最多图片页数
	/// </summary>
	public void SetCheckedCount(int value)
	{
		_checkedCount = value;
	}

	/// <summary>
	/// 状态失败后的提示信息,用于通知调用者
	/// </summary>
	public string GetErrorMessage()
	{
		return _errorMessage;
	}

	/// <summary>
	/// 状态失败后的提示信息,用于通知调用者
	/// </summary>
	private void SetErrorMessage(string value)
	{
		_errorMessage = value;
	}

	/// <summary>
	/// 确认
	/// </summary>
	public bool GetIsDirty()
	{
		return _isDirty;
	}

	/// <summary>
	/// 确认
	/// </summary>
	public void SetIsDirty(bool value)
	{
		_isDirty = value;
	}
	#endregion

	#region app\数据操作

	/// <summary>
	/// 任务记录路径
	/// </summary>
	public string GetConfigPath()
	{
		return string.Format(ResourceStrings.GetString(1973697966), GetContext().GetJobsFolder(), GetJobId().ToString());
	}

	/// <summary>
	/// 任务记录对应的GBLTABLE数据库路径
	/// </summary>
	public string GetDataPath()
	{
		return string.Format(ResourceStrings.GetString(1973698129), GetContext().GetJobsFolder(), GetJobId().ToString());
	}

	/// <summary>
	/// 载入任务记录
	/// </summary>
	public bool LoadState(Guid id)
	{
		bool result = false;

		SetJobId(id);

		if (!File.Exists(GetConfigPath()))
		{
			SetErrorMessage(string.Format(ResourceStrings.GetString(1973698118), GetConfigPath()));
			return result;
		}

		var xml = new XmlSettings(GetConfigPath(), true);

		SetJobName(xml.ReadString(ResourceStrings.GetString(1973712739), ResourceStrings.GetString(1973698150), string.Empty));
		SetSourceKind((ImportMode)xml.ReadInt(ResourceStrings.GetString(1973712739), ResourceStrings.GetString(1973698067), 0));
		SetIsEnabled(xml.ReadBool(ResourceStrings.GetString(1973712739), ResourceStrings.GetString(1973698054), true));
		SetDeliveryChannel((DeliveryChannel)xml.ReadInt(ResourceStrings.GetString(1973712739), ResourceStrings.GetString(1973698101), 0));
		SetSkipResultWindow(xml.ReadBool(ResourceStrings.GetString(1973712739), ResourceStrings.GetString(1973698270), true));
		SetMailAlways(xml.ReadBool(ResourceStrings.GetString(1973712739), ResourceStrings.GetString(1973698302), true));
		SetRecipient(xml.ReadString(ResourceStrings.GetString(1973712739), ResourceStrings.GetString(1973698276), string.Empty));
		SetReportNotFound(xml.ReadBool(ResourceStrings.GetString(1973712739), ResourceStrings.GetString(1973698186), true));
		SetCheckAccounts(xml.ReadBool(ResourceStrings.GetString(1973712739), ResourceStrings.GetString(1973698227), false));
		SetValidateCodes(xml.ReadBool(ResourceStrings.GetString(1973712739), ResourceStrings.GetString(1973698393), true));

		SetFileFormat((FileKind)xml.ReadInt(ResourceStrings.GetString(1973698427), ResourceStrings.GetString(1973698411), 0));
		SetFilePath(xml.ReadString(ResourceStrings.GetString(1973698427), ResourceStrings.GetString(1973698334), string.Empty));
		SetCodeColumn(xml.ReadString(ResourceStrings.GetString(1973698427), ResourceStrings.GetString(1973698309), string.Empty));
		SetNameColumn(xml.ReadString(ResourceStrings.GetString(1973698427), ResourceStrings.GetString(1973698339), string.Empty));
		SetUseFilter(xml.ReadBool(ResourceStrings.GetString(1973698427), ResourceStrings.GetString(1973698502), false));
		SetFilterColumn(xml.ReadString(ResourceStrings.GetString(1973698427), ResourceStrings.GetString(1973698528), string.Empty));
		SetFilterValue(xml.ReadString(ResourceStrings.GetString(1973698427), ResourceStrings.GetString(1973698435), string.Empty));
		SetHasHeader(xml.ReadBool(ResourceStrings.GetString(1973698427), ResourceStrings.GetString(1973698479), true));
		SetAccountColumn(xml.ReadString(ResourceStrings.GetString(1973698427), ResourceStrings.GetString(1973694542), string.Empty));

		if (File.Exists(GetDataPath()))
		{
			try
			{
				GetRecordTable().ReadXml(GetDataPath());
			}
			catch (Exception ex)
			{
				SetErrorMessage(string.Format(ResourceStrings.GetString(1973694567), ex.Message));
				return result;
			}
		}

		SetSourceFolder(xml.ReadString(ResourceStrings.GetString(1973694608), ResourceStrings.GetString(1973694597), string.Empty));
		SetUnit(xml.ReadString(ResourceStrings.GetString(1973694608), ResourceStrings.GetString(1973694647), string.Empty));
		SetFilterStatuses(xml.ReadBool(ResourceStrings.GetString(1973694608), ResourceStrings.GetString(1973694812), false));
		SetStatuses(xml.ReadString(ResourceStrings.GetString(1973694608), ResourceStrings.GetString(1973694835), string.Empty));
		SetExcludeStatuses(xml.ReadBool(ResourceStrings.GetString(1973694608), ResourceStrings.GetString(1973694741), false));
		SetFilterCauses(xml.ReadBool(ResourceStrings.GetString(1973694608), ResourceStrings.GetString(1973694765), false));
		SetCauses(xml.ReadString(ResourceStrings.GetString(1973694608), ResourceStrings.GetString(1973694926), string.Empty));
		SetExcludeCauses(xml.ReadBool(ResourceStrings.GetString(1973694608), ResourceStrings.GetString(1973694958), false));
		SetIsDirty(false);
		result = true;
		return result;
	}

	/// <summary>
	/// 新增/更新任务记录
	/// </summary>
	public bool SaveState()
	{
		var result = false;

		if (!ValidateSettings())
		{
			return result;
		}

		try
		{
			GetRecordTable().WriteXml(GetDataPath(), XmlWriteMode.WriteSchema);
		}
		catch (Exception ex)
		{
			SetErrorMessage(string.Format(ResourceStrings.GetString(1973694852), ex.Message));
			return result;
		}

		var xml = new XmlSettings(GetConfigPath(), true);

		xml.WriteValue(ResourceStrings.GetString(1973712739), ResourceStrings.GetString(1973698150), GetJobName(), false);
		xml.WriteInt(ResourceStrings.GetString(1973712739), ResourceStrings.GetString(1973698067), (int)GetSourceKind(), false);
		xml.WriteBool(ResourceStrings.GetString(1973712739), ResourceStrings.GetString(1973698054), GetIsEnabled(), false);
		xml.WriteInt(ResourceStrings.GetString(1973712739), ResourceStrings.GetString(1973698101), (int)GetDeliveryChannel(), false);
		xml.WriteBool(ResourceStrings.GetString(1973712739), ResourceStrings.GetString(1973698270), GetSkipResultWindow(), false);
		xml.WriteBool(ResourceStrings.GetString(1973712739), ResourceStrings.GetString(1973698302), GetMailAlways(), false);
		xml.WriteValue(ResourceStrings.GetString(1973712739), ResourceStrings.GetString(1973698276), GetRecipient(), false);
		xml.WriteBool(ResourceStrings.GetString(1973712739), ResourceStrings.GetString(1973698186), GetReportNotFound(), false);
		xml.WriteBool(ResourceStrings.GetString(1973712739), ResourceStrings.GetString(1973698227), GetCheckAccounts(), false);
		xml.WriteBool(ResourceStrings.GetString(1973712739), ResourceStrings.GetString(1973698393), GetValidateCodes(), false);

		xml.WriteInt(ResourceStrings.GetString(1973698427), ResourceStrings.GetString(1973698411), (int)GetFileFormat(), false);
		xml.WriteValue(ResourceStrings.GetString(1973698427), ResourceStrings.GetString(1973698334), GetFilePath(), false);
		xml.WriteValue(ResourceStrings.GetString(1973698427), ResourceStrings.GetString(1973698309), GetCodeColumn(), false);
		xml.WriteValue(ResourceStrings.GetString(1973698427), ResourceStrings.GetString(1973698339), GetNameColumn(), false);
		xml.WriteBool(ResourceStrings.GetString(1973698427), ResourceStrings.GetString(1973698502), GetUseFilter(), false);
		xml.WriteValue(ResourceStrings.GetString(1973698427), ResourceStrings.GetString(1973698528), GetFilterColumn(), false);
		xml.WriteValue(ResourceStrings.GetString(1973698427), ResourceStrings.GetString(1973698435), GetFilterValue(), false);
		xml.WriteBool(ResourceStrings.GetString(1973698427), ResourceStrings.GetString(1973698479), GetHasHeader(), false);
		xml.WriteValue(ResourceStrings.GetString(1973698427), ResourceStrings.GetString(1973694542), GetAccountColumn(), false);

		xml.WriteValue(ResourceStrings.GetString(1973694608), ResourceStrings.GetString(1973694597), GetSourceFolder(), false);
		xml.WriteValue(ResourceStrings.GetString(1973694608), ResourceStrings.GetString(1973694647), GetUnit(), false);
		xml.WriteBool(ResourceStrings.GetString(1973694608), ResourceStrings.GetString(1973694812), GetFilterStatuses(), false);
		xml.WriteValue(ResourceStrings.GetString(1973694608), ResourceStrings.GetString(1973694835), GetStatuses(), false);
		xml.WriteBool(ResourceStrings.GetString(1973694608), ResourceStrings.GetString(1973694741), GetExcludeStatuses(), false);
		xml.WriteBool(ResourceStrings.GetString(1973694608), ResourceStrings.GetString(1973694765), GetFilterCauses(), false);
		xml.WriteValue(ResourceStrings.GetString(1973694608), ResourceStrings.GetString(1973694926), GetCauses(), false);
		xml.WriteBool(ResourceStrings.GetString(1973694608), ResourceStrings.GetString(1973694958), GetExcludeCauses(), false);

		try
		{
			xml.Save();
		}
		catch (Exception ex)
		{
			SetErrorMessage(string.Format(ResourceStrings.GetString(1973695025), ex.Message));
			return result;
		}
		result = true;
		return result;
	}

	/// <summary>
	/// 删除任务记录
	/// </summary>
	public bool DeleteFiles()
	{
		var result = false;

		if (File.Exists(GetDataPath()))
		{
			try
			{
				File.Delete(GetDataPath());
			}
			catch (Exception ex)
			{
				SetErrorMessage(ex.Message);
				return result;
			}
		}

		if (File.Exists(GetConfigPath()))
		{
			try
			{
				File.Delete(GetConfigPath());
			}
			catch (Exception ex)
			{
				SetErrorMessage(ex.Message);
				return result;
			}
		}

		result = true;
		return result;
	}

	/// <summary>
	/// 新增数据记录
	/// </summary>
	public bool EditSettings()
	{
		return ShowEditor();
	}

	/// <summary>
	/// 修改数据记录
	/// </summary>
	public bool LoadAndEdit(Guid id)
	{
		var result = false;
		if (!LoadState(id))
		{
			GetContext().ShowError(string.Format(ResourceStrings.GetString(1973695200), GetErrorMessage()));
			return result;
		}
		result = ShowEditor();
		return result;
	}
	#endregion

	#region app\其它功能

	/// <summary>
	/// 检查指定的装帧配置是否合法?
	/// </summary>
	public bool IsValidSourceFolder(string folder)
	{
		bool result = false;

		if (string.IsNullOrEmpty(folder.Trim()))
		{
			return result;
		}

		if (!Directory.Exists(folder))
		{
			return result;
		}

		folder = Utilities.DataHelper.AppendSeparator(folder);

		if (!File.Exists(string.Format(ResourceStrings.GetString(1973695315), folder)))
		{
			return result;
		}

		if (!File.Exists(string.Format(ResourceStrings.GetString(1973695300), folder)))
		{
			return result;
		}

		result = true;
		return result;
	}

	/// <summary>
	/// 通过中间件获得公共库安装路径
	/// </summary>
	public string FindInstallPath()
	{
		var installPath = string.Empty;

		var iniPath = string.Format(ResourceStrings.GetString(1973695337), Utilities.DataHelper.AppendSeparator(Environment.GetFolderPath(Environment.SpecialFolder.CommonProgramFiles)));
		if (!File.Exists(iniPath))
		{
			return installPath;
		}

		installPath = new IniFile(iniPath).ReadString(ResourceStrings.GetString(1973695237), ResourceStrings.GetString(1973695287), string.Empty);

		if (!string.IsNullOrEmpty(installPath))
		{
			installPath = Utilities.DataHelper.AppendSeparator(installPath);
		}
		return installPath;
	}

	/// <summary>
	/// 检查装帧配置合法-重载
	/// </summary>
	public bool TryImport(string folder, string subFolder, bool checkIds, string detailIds, string linkIds, out string key, out string jobFolder)
	{
		var result = false;
		key = string.Empty;
		jobFolder = string.Empty;

		if (!IsValidSourceFolder(folder))
		{
			SetErrorMessage(ResourceStrings.GetString(1973688220));
			return result;
		}
		folder = Utilities.DataHelper.AppendSeparator(folder);

		var targetFolder = ReadTargetFolder(folder);
		if (string.IsNullOrEmpty(targetFolder))
		{
			SetErrorMessage(ResourceStrings.GetString(1973695449));
			return result;
		}
		else if (!Directory.Exists(targetFolder))
		{
			SetErrorMessage(string.Format(ResourceStrings.GetString(1973684450), targetFolder));
			return result;
		}

		var subPath = string.Format(ResourceStrings.GetString(1973695364), targetFolder, subFolder);
		if (!Directory.Exists(subPath))
		{
			SetErrorMessage(string.Format(ResourceStrings.GetString(1973695403), subPath));
			return result;
		}

		if (!File.Exists(string.Format(ResourceStrings.GetString(1973695500), subPath)))
		{
			SetErrorMessage(string.Format(ResourceStrings.GetString(1973695536), subPath));
			return result;
		}

		jobFolder = subPath;

		var error = string.Empty;

		if (!Utilities.DataHelper.CheckTableFolder(jobFolder, out key, out error))
		{
			SetErrorMessage(error);
			return result;
		}

		if (checkIds)
		{
			if (!CheckIdFile(jobFolder, IdFileKind.iddetail, detailIds))
			{
				return result;
			}
			if (!CheckIdFile(jobFolder, IdFileKind.idlink, linkIds))
			{
				return result;
			}
		}

		result = true;
		return result;
	}

	/// <summary>
	/// 返回小库安装路径下的数据库路径
	/// </summary>
	public string ReadTargetFolder(string folder)
	{
		var targetFolder = string.Empty;

		var iniPath = string.Format(ResourceStrings.GetString(1973695300), Utilities.DataHelper.AppendSeparator(folder));
		if (!File.Exists(iniPath))
		{
			return targetFolder;
		}

		targetFolder = new IniFile(iniPath).ReadString(ResourceStrings.GetString(1973695869), ResourceStrings.GetString(1973695853), string.Empty);

		if (!string.IsNullOrEmpty(targetFolder))
		{
			targetFolder = Utilities.DataHelper.AppendSeparator(targetFolder);
		}
		return targetFolder;
	}
	#endregion

	#region app\//界面触发

	/// <summary>
	/// 新增/修改数据记录
	/// </summary>
	private bool ShowEditor()
	{
		var result = false;
		using (var form = new RecordsForm())
		{
			form.SetPresenter(this);
			if (form.ShowDialog() == DialogResult.OK)
			{
				result = true;
			}
		}
		return result;
	}
	#endregion

	#region app\内部

	/// <summary>
	/// 检查是否有无效的设置值
	/// </summary>
	private bool ValidateSettings()
	{
		var result = false;

		if (string.IsNullOrEmpty(GetJobName()))
		{
			SetErrorMessage(ResourceStrings.GetString(1973695770));
			return result;
		}

		if (GetSourceKind() == ImportMode.File)
		{
			if (string.IsNullOrEmpty(GetFilePath()))
			{
				SetErrorMessage(ResourceStrings.GetString(1973695800));
				return result;
			}

			if (string.IsNullOrEmpty(GetCodeColumn()))
			{
				SetErrorMessage(ResourceStrings.GetString(1973695969));
				return result;
			}

			if (string.IsNullOrEmpty(GetNameColumn()))
			{
				SetErrorMessage(ResourceStrings.GetString(1973695910));
				return result;
			}

			if (GetCheckAccounts() && string.IsNullOrEmpty(GetAccountColumn()))
			{
				SetErrorMessage(ResourceStrings.GetString(1973696001));
				return result;
			}

			if (GetUseFilter() && string.IsNullOrEmpty(GetFilterColumn()))
			{
				SetErrorMessage(ResourceStrings.GetString(1973696238));
				return result;
			}

			int number;
			if (!int.TryParse(GetCodeColumn(), out number))
			{
				SetErrorMessage(ResourceStrings.GetString(1973696351));
				return result;
			}

			if (!int.TryParse(GetNameColumn(), out number))
			{
				SetErrorMessage(ResourceStrings.GetString(1973696260));
				return result;
			}

			if (GetCheckAccounts() && !int.TryParse(GetAccountColumn(), out number))
			{
				SetErrorMessage(ResourceStrings.GetString(1973696415));
				return result;
			}

			if (GetUseFilter() && !int.TryParse(GetFilterColumn(), out number))
			{
				SetErrorMessage(ResourceStrings.GetString(1973692524));
				return result;
			}
		}

		if (GetSourceKind() == ImportMode.Database)
		{
			if (string.IsNullOrEmpty(GetSourceFolder()))
			{
				SetErrorMessage(ResourceStrings.GetString(1973692621));
				return result;
			}

			if (!IsValidSourceFolder(GetSourceFolder()))
			{
				SetErrorMessage(ResourceStrings.GetString(1973692580));
				return result;
			}

			if (string.IsNullOrEmpty(GetUnit()))
			{
				SetErrorMessage(ResourceStrings.GetString(1973692731));
				return result;
			}
		}

		if (GetDeliveryChannel() == DeliveryChannel.邮件)
		{
			if (string.IsNullOrEmpty(GetRecipient()))
			{
				SetErrorMessage(ResourceStrings.GetString(1973692895));
				return result;
			}
			else if (!GetRecipient().Contains('@') || !GetRecipient().Contains('.'))
			{
				SetErrorMessage(ResourceStrings.GetString(1973692800));
				return result;
			}
		}

		result = true;
		return result;
	}

	/// <summary>
	/// 初始化参数设置
	/// </summary>
	private void InitializeSettings()
	{
		SetIsDirty(true);
		SetJobId(Guid.NewGuid());
		SetJobName(string.Empty);
		SetSourceKind(ImportMode.Table);
		SetFileFormat(FileKind.Excel);
		SetIsEnabled(true);
		SetFilePath(string.Empty);
		SetCodeColumn(string.Empty);
		SetNameColumn(string.Empty);
		SetUseFilter(false);
		SetFilterColumn(string.Empty);
		SetFilterValue(string.Empty);
		SetHasHeader(true);
		SetAccountColumn(string.Empty);
		SetCheckAccounts(false);
		SetDeliveryChannel(DeliveryChannel.短信);
		SetSkipResultWindow(true);
		SetMailAlways(true);
		SetRecipient(string.Empty);
		SetReportNotFound(true);
		SetSourceFolder(string.Empty);
		SetUnit(string.Empty);
		SetFilterStatuses(false);
		SetStatuses(string.Empty);
		SetExcludeStatuses(false);
		SetFilterCauses(false);
		SetCauses(string.Empty);
		SetExcludeCauses(false);
		SetValidateCodes(true);
		SetLog(new StringBuilder());
		SetHasFindings(false);
	}

	/// <summary>
	/// 构建表结构
	/// </summary>
	private void BuildRecordTable()
	{
		SetRecordTable(new DataTable(ResourceStrings.GetString(1973693025)));
		GetRecordTable().Columns.Add(ResourceStrings.GetString(1973704303), typeof(Guid));
		GetRecordTable().Columns.Add(ResourceStrings.GetString(1973704294), typeof(string));
		GetRecordTable().Columns.Add(ResourceStrings.GetString(1973704201), typeof(string));
		GetRecordTable().Columns.Add(ResourceStrings.GetString(1973704195), typeof(string));
		GetRecordTable().Columns.Add(ResourceStrings.GetString(1973704244), typeof(string));
	}

	/// <summary>
	/// 检查乙方著录项数据的有效性
	/// </summary>
	private bool CheckIdFile(string folder, IdFileKind kind, string ids)
	{
		var result = false;

		if (string.IsNullOrEmpty(ids))
		{
			result = true;
			return result;
		}

		var tablePath = string.Format(ResourceStrings.GetString(1973692952), folder, kind == IdFileKind.iddetail ? ResourceStrings.GetString(1973692933) : ResourceStrings.GetString(1973692951));
		var indexName = kind == IdFileKind.iddetail ? ResourceStrings.GetString(1973689825) : ResourceStrings.GetString(1973692976);

		var table = new mon2kdbe.BFTableClass();

		if (table.Open(tablePath) != 0)
		{
			SetErrorMessage(string.Format(ResourceStrings.GetString(1973703419), tablePath));
			return result;
		}

		if (table.SetIndex(indexName) != 0)
		{
			SetErrorMessage(string.Format(ResourceStrings.GetString(1973703500), tablePath));
			table.Close();
			return result;
		}

		foreach (var id in ids.Split(new string[] { ResourceStrings.GetString(1973689685) }, StringSplitOptions.RemoveEmptyEntries))
		{
			if (table.Seek(id) != 7)
			{
				SetErrorMessage(string.Format(ResourceStrings.GetString(1973692973), kind == IdFileKind.iddetail ? ResourceStrings.GetString(1973693089) : ResourceStrings.GetString(1973693120), id));
				table.Close();
				return result;
			}
		}
		table.Close();
		result = true;
		return result;
	}
	#endregion
}
