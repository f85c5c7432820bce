/// <summary>
/// Loads job entries from files in the jobs folder into a three-column DataTable behind a
/// BindingSource, and embeds an EntryListForm to show them. ShowInParent loads the entries before
/// it creates the form, so the grid already has data when the form's Load handler binds to it. The
/// form calls LoadEntries again after each add, edit or delete.
/// </summary>
internal sealed class EntryPresenter
{
	private EntryListForm form;

	private System.EventHandler changed;

	private AppController context;

	private System.Windows.Forms.BindingSource bindings;

	private string dataFolder;

	public EntryPresenter(AppController context)
	{
		SetContext(context);
		InitializeTable();
	}

	/// <summary>
	/// Adds a handler without a lock: if another thread replaced the delegate between the read and
	/// the CompareExchange, the loop retries with the newer value.
	/// </summary>
	public void AddChangedHandler(System.EventHandler handler)
	{
		System.EventHandler eventHandler = changed;
		System.EventHandler eventHandler2;
		do
		{
			eventHandler2 = eventHandler;
			System.EventHandler value = (System.EventHandler)System.Delegate.Combine(eventHandler2, handler);
			eventHandler = System.Threading.Interlocked.CompareExchange(ref changed, value, eventHandler2);
		}
		while (eventHandler != eventHandler2);
	}

	public void RemoveChangedHandler(System.EventHandler handler)
	{
		System.EventHandler eventHandler = changed;
		System.EventHandler eventHandler2;
		do
		{
			eventHandler2 = eventHandler;
			System.EventHandler value = (System.EventHandler)System.Delegate.Remove(eventHandler2, handler);
			eventHandler = System.Threading.Interlocked.CompareExchange(ref changed, value, eventHandler2);
		}
		while (eventHandler != eventHandler2);
	}

	public AppController GetContext()
	{
		return context;
	}

	public void SetContext(AppController value)
	{
		context = value;
	}

	public System.Windows.Forms.BindingSource GetBindings()
	{
		return bindings;
	}

	public void SetBindings(System.Windows.Forms.BindingSource value)
	{
		bindings = value;
	}

	public string GetDataFolder()
	{
		return dataFolder;
	}

	private void SetDataFolder(string value)
	{
		dataFolder = value;
	}

	/// <summary>
	/// Embeds the form as a borderless child of parent. Showing it runs the form's Load handler.
	/// </summary>
	public void ShowInParent(System.Windows.Forms.Control parent)
	{
		LoadEntries(default(System.Guid));
		form = new EntryListForm();
		form.WindowState = System.Windows.Forms.FormWindowState.Maximized;
		form.SetModel(this);
		form.TopLevel = false;
		form.Parent = parent;
		form.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
		form.Dock = System.Windows.Forms.DockStyle.None;
		System.Windows.Forms.Application.DoEvents();
		form.Show();
	}

	/// <summary>
	/// Rebuilds the table from disk. Each file whose lowercased base name parses as a Guid becomes
	/// a row holding that Guid, a name (default empty) and a flag (default false). A file that
	/// fails to parse or read is skipped, and because a row is added only after all three values
	/// are set, no partial row remains. The rows are then sorted, and either selectedId or the
	/// first row becomes current.
	/// </summary>
	public bool LoadEntries(System.Guid selectedId)
	{
		System.Data.DataTable table = GetBindings().DataSource as System.Data.DataTable;
		table.Clear();
		string[] files = System.IO.Directory.GetFiles(GetContext().GetJobsFolder(), ResourceStrings.GetString(1973692149));
		for (int i = 0; i < files.Length; i++)
		{
			string text = Utilities.DataHelper.GetBaseName(files[i]).ToLower();
			try
			{
				System.Guid guid = new System.Guid(text);
				System.Data.DataRow dataRow = table.NewRow();
				dataRow[ResourceStrings.GetString(1973704303)] = guid;
				XmlSettings settings = new XmlSettings(files[i], true);
				dataRow[ResourceStrings.GetString(1973694408)] = settings.ReadString(ResourceStrings.GetString(1973712739), ResourceStrings.GetString(1973692129), string.Empty);
				dataRow[ResourceStrings.GetString(1973698054)] = settings.ReadBool(ResourceStrings.GetString(1973712739), ResourceStrings.GetString(1973692058), false);
				table.Rows.Add(dataRow);
			}
			catch
			{
			}
		}
		GetBindings().Sort = ResourceStrings.GetString(1973692041);
		if (selectedId != System.Guid.Empty)
		{
			Utilities.DataHelper.MoveToKey(GetBindings(), ResourceStrings.GetString(1973704303), selectedId);
		}
		else
		{
			GetBindings().MoveFirst();
		}
		return true;
	}

	public void RaiseChanged()
	{
		changed(this, null);
	}

	/// <summary>
	/// The form reads these same column keys, and LoadEntries casts DataSource back to this
	/// DataTable.
	/// </summary>
	private void InitializeTable()
	{
		System.Data.DataTable dataTable = new System.Data.DataTable();
		dataTable.Columns.Add(ResourceStrings.GetString(1973704303), typeof(System.Guid));
		dataTable.Columns.Add(ResourceStrings.GetString(1973694408), typeof(string));
		dataTable.Columns.Add(ResourceStrings.GetString(1973698054), typeof(bool));
		SetBindings(new System.Windows.Forms.BindingSource());
		GetBindings().DataSource = dataTable;
	}

	private void OnSourceChanged(object sender, System.EventArgs e)
	{
	}
}
