/*
 * A modal dialog for choosing recordings from repositories: a tree on the left drills down through
 * repositories, then labels and days, and the list on the right shows the children of the node
 * that was selected last. The first tree build comes from RefreshTree, called on Load. Expanding
 * or selecting a node starts an asynchronous browse through the repository's browse plugin, keyed
 * by query id in m_dictSearchesInProgress. The plugin's SearchStarted, SearchResultFound and
 * SearchCompleted events are marshalled to the UI thread, where they fill the node's
 * ResultsCacheItem children, tree nodes and list rows. Open either collects content files, read
 * back with GetContentFiles, or, in player mode, fills m_dictSelectedItemDetails for the Selected*
 * properties. Browse state is shared under a Monitor lock on m_dictSearchesInProgress.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Windows.Forms;
using System.Threading;
using System.Globalization;
using Microsoft.Win32;
using VELTEVAN.MeldaLix.Navigator;
using VELTEVAN.MeldaLix.SearchFolders;
using VELTEVAN.Interop.FoundationObjectInterfaces;
using VELTEVAN.MeldaLix.QueryObjects;
using VELTEVAN.Error;
using Exception = System.Exception;

using VELTEVAN.Forms.Open.Properties;

namespace VELTEVAN.Forms.Open
{
	internal partial class BrowseDlg : Form
	{
		/// <summary>
		/// Header text and width of one list column. Column sets are kept as arrays of this struct,
		/// so code changes widths through the array index (Columns[i].Width = ...). A copy taken by
		/// foreach would lose the change.
		/// </summary>
		private struct ColumnData
		{
			public string Name;
			public int Width;

			public ColumnData(string name, int width)
			{
				this.Name = name;
				this.Width = width;
			}
		};

		/// <summary>
		/// Wraps a column array in a struct. The dictionary returns a copy of the struct, but
		/// Columns is still the same array, so width edits made through
		/// m_dictListColumns[key].Columns[i] reach the stored set.
		/// </summary>
		private struct ColumnDataForGroup
		{
			public ColumnData[] Columns;

			public ColumnDataForGroup(ColumnData[] ColumnsToSet)
			{
				this.Columns = ColumnsToSet;
			}
		};

		/// <summary>
		/// Passed to every MessageBox.Show in this class. A new enum value is zero, so no extra
		/// message box options are set.
		/// </summary>
		internal static MessageBoxOptions DefaultOptions = new MessageBoxOptions();

		/// <summary>
		/// Sends the exception and its message to the exception manager with this dialog as owner.
		/// iErr tells the call sites apart.
		/// </summary>
		private void DisplayError(Exception ex, UInt16 iErr)
		{
			m_exceptionMgr.DisplayError(this, iErr, ex, ex.Message);
		}

		/// <summary>
		/// Same as above for call sites that have no exception: it passes null and an empty
		/// message.
		/// </summary>
		private void DisplayError(UInt16 iErr)
		{
			m_exceptionMgr.DisplayError(this, iErr, null, "");
		}

		/// <summary>
		/// The setter stores null as an empty string.
		/// </summary>
		private string m_strExtensions = "";
		/// <summary>
		/// When non-empty, RefreshTree shows only this repository instead of the configured search
		/// folders. The setter drops a trailing backslash so the value can match a director URL.
		/// </summary>
		private string m_strRepository = "";
		/// <summary>
		/// Supplies the browse plugin for a repository director, both when top-level nodes are
		/// built and when they are browsed.
		/// </summary>
		private RepositoryManager m_repmgr = new RepositoryManager();
		private ExceptionManager m_exceptionMgr = new ExceptionManager(Resources.Title, FacilityCode.Forms_Open);

		/// <summary>
		/// Placeholder text shown as a tree child and as the first list row while a browse runs.
		/// Several methods recognise the placeholder only by comparing text with this value.
		/// </summary>
		private string m_strEnumerating = VELTEVAN.Forms.Open.Properties.Resources.SearchingText;
		/// <summary>
		/// Time of the last throttled list refresh in ProcessNewSearchResult, used to keep
		/// refreshes at least 500 ms apart.
		/// </summary>
		private DateTime m_dtLastNewResultUpdateListTime = System.DateTime.Now;
		/// <summary>
		/// Filled only by the player-mode branch of OpenSelection, with the keys label, type,
		/// starttime, endtime and repositorydirector. The Selected* getters index it directly and
		/// throw KeyNotFoundException when it has not been filled.
		/// </summary>
		private Dictionary<string, object> m_dictSelectedItemDetails = new Dictionary<string, object>();

		/// <summary>
		/// Query id to the tree node being browsed. Browse methods add an entry and SearchCompleted
		/// removes it. The dictionary is also the lock object for all browse state, and its count
		/// decides the cursor in ResetCursor.
		/// </summary>
		private Dictionary<int, TreeNode> m_dictSearchesInProgress = new Dictionary<int, TreeNode>();

		/// <summary>
		/// When true, expanding a node starts no browse, any selected row opens directly, and day
		/// rows show full date-times.
		/// </summary>
		private bool m_bSearcherTestMode = false;

		/// <summary>
		/// Delegates used to re-run the plugin event handlers on the dialog's thread through
		/// Control.Invoke.
		/// </summary>
		public delegate void browseevents_SearchStartedDelegate(int queryId);
		public delegate void browseevents_SearchResultFoundDelegate(int queryId,
						VELTEVAN.Interop.FoundationObjectInterfaces.ITRESearchResult isrResult);
		public delegate void browseevents_SearchCompletedDelegate(int queryId,
						int iResult, string strErrorMsg);

		/// <summary>
		/// Pre-incremented before each browse, so the first query id is 1 and ids do not repeat
		/// while the dialog lives.
		/// </summary>
		int m_iQueryId = 0;

		/// <summary>
		/// Column sets keyed by "searchfolder", "contentfile", "label" and "startdate".
		/// GetColumnsData picks one, and LoadSettings/SaveSettings persist their widths under these
		/// names.
		/// </summary>
		private Dictionary<string, ColumnDataForGroup> m_dictListColumns =
			new Dictionary<string, ColumnDataForGroup>();

		/// <summary>
		/// The PlayerMode setter overwrites both values, setting them to 1 in mode 1 and to 0
		/// otherwise.
		/// </summary>
		private int m_iLoadPreviousDaysIfMidnightCrossed = 0;
		private int m_iLoadNextDaysIfMidnightCrossed = 0;

		/// <summary>
		/// When set and no search folders exist, RefreshTree opens the manage dialog once and then
		/// clears this flag.
		/// </summary>
		private bool m_bLaunchManageDlgIfNoSearchFolders = false;

		/// <summary>
		/// The cursor restored by ResetCursor when no browse is pending.
		/// </summary>
		private Cursor m_cursorDefault;
		/// <summary>
		/// Content files to return. Null means none are collected yet, or that the player-mode
		/// range in m_dictSelectedItemDetails is the result. When it is already filled on entry,
		/// OpenSelection skips collecting.
		/// </summary>
		private List<ITREContentFile> m_contentfiles = null;

		/// <summary>
		/// Accumulate Environment.TickCount deltas in ProcessNewSearchResult: iTime for the whole
		/// call, iTime1 for the grouping decision, iTime2 for item creation, iTime3 for insertion
		/// and iTime4 for the list refresh.
		/// </summary>
		private int iTime = 0;
		private int iTime1 = 0;
		private int iTime2 = 0;
		private int iTime3 = 0;
		private int iTime4 = 0;

		/// <summary>
		/// When set, each activation checks whether the process has exited and, if so, rebuilds the
		/// tree and clears this field.
		/// </summary>
		private Process m_procManage = null;

		public string Extensions
		{
			get
			{
				return m_strExtensions;
			}
			set
			{
				m_strExtensions = "";
				if (value != null)
				{
					m_strExtensions = value;
				}
			}
		}

		/// <summary>
		/// Strips one trailing backslash: "C:\Rec\" becomes "C:\Rec". With two trailing
		/// backslashes, one is left.
		/// </summary>
		public string Repository
		{
			get
			{
				return m_strRepository;
			}
			set
			{
				m_strRepository = "";
				if (value != null)
				{
					m_strRepository = value;
				}
				if (m_strRepository != "" &&
					m_strRepository[m_strRepository.Length - 1] == '\\')
				{
					m_strRepository = m_strRepository.Substring(0, m_strRepository.Length - 1);
				}
			}
		}

		private ITRESearchFolderManager m_searchFolderManager = null;

		/// <summary>
		/// Created on first read through COM late binding by ProgID and reused afterwards. The
		/// setter lets a caller supply its own manager.
		/// </summary>
		public ITRESearchFolderManager SearchFolderManager
		{
			get
			{
				if (m_searchFolderManager == null)
				{
					m_searchFolderManager = (ITRESearchFolderManager)Microsoft.VisualBasic.Interaction.CreateObject("VELTEVAN.MeldaLix.SearchFolderManager");
				}
				return m_searchFolderManager;
			}

			set
			{
				m_searchFolderManager = value;
			}
		}

		private int m_iPlayerMode = 0;

		/// <summary>
		/// Mode 1 turns on group-by-day listing and one extra day on each side. In that mode
		/// OpenSelection returns a time range when a midnight is crossed. Any other value turns
		/// both off.
		/// </summary>
		public int PlayerMode
		{
			get
			{
				return m_iPlayerMode;
			}

			set
			{
				m_iPlayerMode = value;
				if (m_iPlayerMode == 1)
				{
					m_iLoadNextDaysIfMidnightCrossed = m_iLoadPreviousDaysIfMidnightCrossed = 1;
					m_bGroupByDay = true;
				}
				else
				{
					m_iLoadNextDaysIfMidnightCrossed = m_iLoadPreviousDaysIfMidnightCrossed = 0;
					m_bGroupByDay = false;
				}
			}
		}

		private bool m_bAlwaysOnTop = false;

		/// <summary>
		/// Read on every activation; when true, the window is made topmost again.
		/// </summary>
		public bool AlwaysOnTop
		{
			get
			{
				return m_bAlwaysOnTop;
			}

			set
			{
				m_bAlwaysOnTop = value;
			}
		}

		/// <summary>
		/// When true, the list at the session level shows one aggregated row per content type
		/// instead of one row per session.
		/// </summary>
		private bool m_bGroupByDay = false;

		public int LoadPreviousDaysIfMidnightCrossed
		{
			get
			{
				return m_iLoadPreviousDaysIfMidnightCrossed;
			}

			set
			{
				m_iLoadPreviousDaysIfMidnightCrossed = value;
			}
		}

		public int LoadNextDaysIfMidnightCrossed
		{
			get
			{
				return m_iLoadNextDaysIfMidnightCrossed;
			}

			set
			{
				m_iLoadNextDaysIfMidnightCrossed = value;
			}
		}

		/// <summary>
		/// Read by RefreshTree when the folder list comes back empty.
		/// </summary>
		public bool LaunchManageDlgIfNoSearchFolders
		{
			get
			{
				return m_bLaunchManageDlgIfNoSearchFolders;
			}

			set
			{
				m_bLaunchManageDlgIfNoSearchFolders = value;
			}
		}

		/// <summary>
		/// Set by Open when it steps into a node whose children are sessions. When that browse
		/// completes with exactly one real row, Open is clicked automatically. Leaving or resizing
		/// the list, dragging a column, Backspace and closing the dialog all clear it.
		/// </summary>
		private bool m_bAutoLoadMode = false;
		/// <summary>
		/// One-shot timer that refreshes the list later while results arrive quickly; null when no
		/// refresh is pending.
		/// </summary>
		private System.Timers.Timer m_timerRefreshList = null;
		/// <summary>
		/// The tree node whose children the list shows; null shows an empty list. For the static
		/// top node GetNodeDepth returns -1, so the list shows the repositories.
		/// </summary>
		private TreeNode m_nodeDisplayedInList = null;
		/// <summary>
		/// RefreshTree expands, reselects and refreshes the list only when this is true.
		/// </summary>
		private bool m_bAutoExpand = false;

		public BrowseDlg()
		{
			// Load user preferred culture, if one is present... 
			try
			{
				// An unknown culture name throws; the catch then leaves both thread cultures as
				// they were. Otherwise the UI culture follows the culture, so resources load in
				// the same language.
				string userCulture = VELTEVAN.Forms.Open.Properties.Settings.Default.Culture;
				if (!string.IsNullOrEmpty(userCulture))
					System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(userCulture);
				System.Threading.Thread.CurrentThread.CurrentUICulture = System.Threading.Thread.CurrentThread.CurrentCulture;
			}
			catch (Exception)
			{
			}

			//setup list columns
			List<ColumnData> columns;

			// Default widths. The keys must match what GetColumnsData looks up and the registry
			// value names built in LoadSettingsFromKey.
			columns = new List<ColumnData>();
			columns.Add(new ColumnData(Resources.SearchFolderColumnName, 150));
			columns.Add(new ColumnData(Resources.SearchFolderColumnPath, 200));
			columns.Add(new ColumnData(Resources.SearchFolderColumnPriority, 50));
			m_dictListColumns.Add("searchfolder", new ColumnDataForGroup(columns.ToArray()));

			columns = new List<ColumnData>();
			columns.Add(new ColumnData(Resources.ContentFilesColumnContentType, 125));
			columns.Add(new ColumnData(Resources.ContentFilesColumnDayStartTime, 80));
			columns.Add(new ColumnData(Resources.ContentFilesColumnDayEndTime, 80));
			columns.Add(new ColumnData(Resources.ContentFilesColumnSessions, 58));
			columns.Add(new ColumnData(Resources.ContentFilesColumnDuration, 57));
			m_dictListColumns.Add("contentfile", new ColumnDataForGroup(columns.ToArray()));

			columns = new List<ColumnData>();
			columns.Add(new ColumnData(VELTEVAN.Forms.Open.Properties.Resources.LabelColumn, 200));
			m_dictListColumns.Add("label", new ColumnDataForGroup(columns.ToArray()));

			columns = new List<ColumnData>();
			columns.Add(new ColumnData(VELTEVAN.Forms.Open.Properties.Resources.StartDateColumn, 200));
			m_dictListColumns.Add("startdate", new ColumnDataForGroup(columns.ToArray()));

			try
			{
				InitializeComponent();

				// Open and the list stay disabled until the first RefreshList enables the list and
				// RefreshOpenButton decides about Open.
				m_butOpen.Enabled = false;
				m_list.Enabled = false;
				m_tree.ImageList = m_imageList;
				// Image indices 0 and 1 are the closed and open folder images of m_imageList.
				if (TreeHasStaticTopLevelNode())
				{
					TreeNode nodeNavTop = new TreeNode(Resources.NavigatorTitle, 0, 1);
					m_tree.Nodes.Add(nodeNavTop);
				}
				// Saved so that ResetCursor can return to it after WaitCursor or AppStarting.
				m_cursorDefault = this.Cursor;

				// Default filter; a non-empty OpenOtherFilter value in the registry replaces it in
				// LoadSettingsFromKey.
				m_dlgOpenOther.Filter = "VELTEVAN Recordings (*.trm;*.wav)|*.trm;*.wav|" +
					"Marantz media (*.wav;*.mp3;*.mpg;*.bwf)|*.wav;*.mp3;*.mpg;*.bwf|" +
					"Windows Media (*.wma;*.asf;*.wmv;*.avi)|*.wma;*.asf;*.wmv;*.avi|" +
					"VELTEVAN Media (*.trm;*.wav;*.mp3;*.mpg;*.bwf;*.wma;*.wmv)|*.trm;*.wav;*.mp3;*.mpg;*.bwf;*.wma;*.wmv|" +
					"All Files (*.*)|*.*";
				LoadSettings();
			}
			catch (Exception e)
			{
				// A failure during setup is reported, but the dialog is still constructed.
				DisplayError(e, (UInt16)0xA001);
			}
			m_butManage.Enabled = true;
		}

		/// <summary>
		/// Whether a fixed root node named by the NavigatorTitle resource holds the repositories.
		/// This choice shifts GetNodeDepth by one and decides what TopLevelTreeNodes returns.
		/// </summary>
		bool TreeHasStaticTopLevelNode()
		{
			return VELTEVAN.Forms.Open.Properties.Resources.NavigatorTitle != "";
		}

		//Browsing
		private void BrowseDlg_Load(object sender, EventArgs e)
		{
			// First tree build. It runs at Load, after the constructor has applied the saved
			// settings.
			RefreshTree();
		}

		/// <summary>
		/// Stops and drops the refresh timer when the dialog is finalized.
		/// </summary>
		~BrowseDlg()
		{
			StopRefreshListTimer();
		}

		/// <summary>
		/// Applies one registry key. Window values of zero or below count as unset, so a saved left
		/// or top of 0 is not restored. Order 0 means label first, and a missing Order defaults to
		/// 1 (date first). Column widths are read as, for example, ListColumns_contentfile_2_width,
		/// and an absent value keeps the current width. A value that is not an int makes its cast
		/// throw, which skips the rest of that key and is reported.
		/// </summary>
		private void LoadSettingsFromKey(RegistryKey key)
		{
			try
			{
				if (key != null)
				{
					int iTop = 0;
					int iLeft = 0;
					int iWidth = 0;
					int iHeight = 0;
					int iSplitterDistance = 0;


					if ((iTop = (int)key.GetValue("WindowTop", 0)) > 0)
						Top = iTop;
					if ((iLeft = (int)key.GetValue("WindowLeft", 0)) > 0)
						Left = iLeft;
					if ((iWidth = (int)key.GetValue("WindowWidth", 0)) > 0)
						Width = iWidth;
					if ((iHeight = (int)key.GetValue("WindowHeight", 0)) > 0)
						Height = iHeight;
					if ((iSplitterDistance = (int)key.GetValue("WindowSplitterDistance", 0)) > 0)
						m_split.SplitterDistance = iSplitterDistance;

					m_bLabelFirst = 0 == (int)key.GetValue("Order", 1);

					foreach (string strGroupBy in m_dictListColumns.Keys)
					{
						for (int i = 0; i < m_dictListColumns[strGroupBy].Columns.GetLength(0); i++)
						{
							m_dictListColumns[strGroupBy].Columns[i].Width =
								(int)key.GetValue(string.Format("ListColumns_{0}_{1}_width", strGroupBy, i),
								m_dictListColumns[strGroupBy].Columns[i].Width);
						}
					}
					string strFilterString = (string)key.GetValue("OpenOtherFilter", "");
					if (strFilterString != "")
					{
						m_dlgOpenOther.Filter = strFilterString;
					}
				}
			}
			catch (Exception e)
			{
				DisplayError(e, (UInt16)0xA002);
			}
		}

		private void LoadSettings()
		{
			try
			{
				// The machine key is applied first and the user key second, so the user's values
				// override the machine's for every value the user key has.
				RegistryKey keyMachine = Registry.LocalMachine.OpenSubKey("Software\\VELTEVAN\\Forms\\Open", false);
				LoadSettingsFromKey(keyMachine);
				RegistryKey keyCu = Registry.CurrentUser.OpenSubKey("Software\\VELTEVAN\\Forms\\Open", false);
				LoadSettingsFromKey(keyCu);
			}
			catch (Exception e)
			{
				DisplayError(e, (UInt16)0xA002);
			}

            //Date or Label first
			if (m_bLabelFirst)
			{
				m_toolTip.SetToolTip(m_butOrder, Resources.m_butOrder_ToolTipDate);
				m_butOrder.AccessibleName = Resources.m_butOrder_ToolTipDate;
            }
			else
            {
				m_toolTip.SetToolTip(m_butOrder, Resources.m_butOrder_ToolTipLabel);
				m_butOrder.AccessibleName = Resources.m_butOrder_ToolTipLabel;
            }
		}
		/// <summary>
		/// Writes only to the current user's key and creates it if needed; called when the form
		/// closes. The widths come from the live column sets, which m_list_ColumnWidthChanged keeps
		/// up to date.
		/// </summary>
		private void SaveSettings()
		{
			try
			{
				RegistryKey key = Registry.CurrentUser.CreateSubKey("Software\\VELTEVAN\\Forms\\Open");
				if (key != null)
				{
					key.SetValue("WindowTop", Top);
					key.SetValue("WindowLeft", Left);
					key.SetValue("WindowWidth", Width);
					key.SetValue("WindowHeight", Height);
					key.SetValue("WindowSplitterDistance", m_split.SplitterDistance);
					key.SetValue("Order", m_bLabelFirst ? 0 : 1);

					foreach (string strGroupBy in m_dictListColumns.Keys)
					{
						for (int i = 0; i < m_dictListColumns[strGroupBy].Columns.GetLength(0); i++)
						{
							key.SetValue(string.Format("ListColumns_{0}_{1}_width", strGroupBy, i),
								m_dictListColumns[strGroupBy].Columns[i].Width);
						}
					}
				}
			}
			catch (Exception e)
			{
				DisplayError(e, (UInt16)0xA003);
			}
		}

		/// <summary>
		/// SelectedLabel, SelectedType, SelectedStartTime, SelectedEndTime and SelectedDirector are
		/// valid only after OpenSelection has returned a player-mode range.
		/// </summary>
		public string SelectedLabel
		{
			get
			{
				return (string)m_dictSelectedItemDetails["label"];
			}
		}

		public string SelectedType
		{
			get
			{
				return (string)m_dictSelectedItemDetails["type"];
			}
		}

		public DateTime SelectedStartTime
		{
			get
			{
				return (DateTime)m_dictSelectedItemDetails["starttime"];
			}
		}

		public DateTime SelectedEndTime
		{
			get
			{
				return (DateTime)m_dictSelectedItemDetails["endtime"];
			}
		}

		public ITRERepositoryDirector SelectedDirector
		{
			get
			{
				return (ITRERepositoryDirector)m_dictSelectedItemDetails["repositorydirector"];
			}
		}

		/// <summary>
		/// Shows AppStarting while any browse is registered, and the saved default cursor
		/// otherwise.
		/// </summary>
		private void ResetCursor()
		{
			Monitor.Enter(m_dictSearchesInProgress);

			if (m_dictSearchesInProgress.Count > 0)
			{
				this.Cursor = Cursors.AppStarting;
			}
			else
			{
				this.Cursor = m_cursorDefault;
			}
			Monitor.Exit(m_dictSearchesInProgress);
		}

		/// <summary>
		/// Turns a search folder into a top-level node whose children are grouped by label or by
		/// start date, following the current order. A folder is shown when no fixed repository is
		/// set and a browse plugin exists, or when its director URL matches the fixed repository
		/// case-insensitively.
		/// </summary>
		private void InsertRepositoryItem(ITRESearchFolder result)
		{
			try
			{
				if (result != null)
				{
					string strGroupBy = "label";
					if (false == m_bLabelFirst)
					{
						strGroupBy = "startdate";
					}

					ResultsCacheItem item = new ResultsCacheItem(result, strGroupBy, false);
					ITRERepositoryDirector director = result.RepositoryDirector;
					ITRERepositoryBrowse browse = null;
					if (director != null)
					{
						browse = m_repmgr.BrowsePlugin(director);
					}
					if ((m_strRepository == "" && browse != null) ||
						(m_strRepository.ToLower() == item.RepositoryDirectorURL.ToLower()))
					{
						TreeNode node = new TreeNode(item.PropertyValues[0], 0, 1);
						node.Tag = item;
						// The blank child gives the node an expand glyph so BeforeExpand fires.
						// SearchStarted later replaces it with the searching placeholder.
						node.Nodes.Add(new TreeNode(" ", 2, 2));

						int i;
						// Keeps nodes in descending priority: the new node goes before the first
						// node with an equal or lower priority, or before a node without a cache
						// item. For priorities [5,3], inserting another 3 stops at index 1 and
						// gives [5, new 3, old 3].
						for (i = 0; i < TopLevelTreeNodes.Count; i++)
						{
							ResultsCacheItem tag = TopLevelTreeNodes[i].Tag as ResultsCacheItem;
							if (tag == null || tag.Priority <= item.Priority)
							{
                                //found it!
								break;
                            }
						}
						TopLevelTreeNodes.Insert(i, node);
                        
                        //Expand this node at start up
                        if (m_strRepository != "")
                            node.Expand();
					}

					director = null;
					browse = null;
				}
			}
			catch (Exception e)
			{
				DisplayError(e, (UInt16)0xA028);
			}
		}

		#region Event Handling
		//Events
		public void browseevents_SearchStarted(Int32 queryId)
		{
			if (this.InvokeRequired)
			{
				this.Invoke(new browseevents_SearchStartedDelegate(browseevents_SearchStarted), new object[] { queryId });
				return;
			}

			Monitor.Enter(m_dictSearchesInProgress);

			try
			{
				TreeNode nodeSearching;
				if (m_dictSearchesInProgress.TryGetValue(queryId, out nodeSearching) &&
					nodeSearching != null)
				{
					ResultsCacheItem tag = nodeSearching.Tag as ResultsCacheItem;
					if (tag != null)
					{
						tag.Enumerating = true;
						tag.EnumeratedSuccessfully = false;
						if (tag.ChildrenToTree)
						{
							if (nodeSearching.Nodes.Count == 0 || nodeSearching.Nodes[0].Text != " ")
							{
								DisplayError((UInt16)0xA01D);
							}
							nodeSearching.Nodes.Clear();
							nodeSearching.Nodes.Add(new TreeNode(
								m_strEnumerating,
								2,
								2));
						}
						// A full refresh, so that a list showing this node displays the
						// placeholder row.
						RefreshList();
					}
					else
					{
						DisplayError((UInt16)0xA01E);
					}
				}
				else
				{
					DisplayError((UInt16)0xA01F);
				}
			}
			catch (Exception e)
			{
				DisplayError(e, (UInt16)0xA020);
			}
			Monitor.Exit(m_dictSearchesInProgress);
			ResetCursor();
		}

		/// <summary>
		/// Results with no return-value properties are dropped before they reach
		/// ProcessNewSearchResult.
		/// </summary>
		public void browseevents_SearchResultFound(Int32 queryId,
			ITRESearchResult isrResult)
		{
			if (this.InvokeRequired)
			{
				this.Invoke(new browseevents_SearchResultFoundDelegate(browseevents_SearchResultFound), new object[] { queryId, isrResult });
				return;
			}

			ITREReadOnlyPropertyCollection propCollection = null;
			try
			{
				if (isrResult != null && (propCollection = isrResult.ReturnValues) != null &&
					propCollection.GetPropertyNames().Length != 0)
				{
					ProcessNewSearchResult(queryId, isrResult);
				}
			}
			catch (Exception e)
			{
				DisplayError(e, (UInt16)0xA02C);
			}
			propCollection = null;
			isrResult = null;
		}

		/// <summary>
		/// Ends a browse: it removes the query from the in-progress map, removes the placeholder
		/// child and marks the node enumerated. That mark is set whatever iResult is, so the node
		/// is not browsed again until RefreshTree rebuilds the tree.
		/// </summary>
		public void browseevents_SearchCompleted(Int32 queryId, int iResult, string strErrorMsg)
		{
			if (this.InvokeRequired)
			{
				this.Invoke(new browseevents_SearchCompletedDelegate(browseevents_SearchCompleted), new object[] { queryId, iResult, strErrorMsg });
				return;
			}
			Monitor.Enter(m_dictSearchesInProgress);
			try
			{
				TreeNode nodeSearching;
				if (m_dictSearchesInProgress.TryGetValue(queryId, out nodeSearching) &&
					nodeSearching != null)
				{
					m_dictSearchesInProgress.Remove(queryId);
					ResultsCacheItem tag = nodeSearching.Tag as ResultsCacheItem;
					if (tag != null)
					{
						if (tag.ChildrenToTree)
						{
							if (nodeSearching.Nodes.Count > 0 &&
								nodeSearching.Nodes[0].Text == m_strEnumerating)
							{
								nodeSearching.Nodes.RemoveAt(0);
							}
							else
							{
								DisplayError((UInt16)0xA021);
							}
						}
						tag.Enumerating = false;
						tag.EnumeratedSuccessfully = true;
						// Keeps the selection and merges rows in place, using uncached end times
						// and durations so the final rows reflect the whole browse.
						RefreshList(true, true, true);

						if (m_bAutoLoadMode)
						{
							m_bAutoLoadMode = false;
							if (m_nodeDisplayedInList != null)
							{
								// Auto-load opens only when the list has exactly one row and that
								// row is not the placeholder.
								if (m_list.Items.Count == 1 && m_list.Items[0].Text != m_strEnumerating)
								{
									//close and open selected item
									m_butOpen.PerformClick();
								}
							}
						}
					}
				}
				else
				{
					DisplayError((UInt16)0xA022);
				}
				// A cancelled search, a zero result or an empty message shows nothing. Otherwise
				// the code is shown in lowercase hex, so 255 appears as "ff".
				if (iResult != 0 && strErrorMsg != null && strErrorMsg != "" && iResult != (int)TRESearchErrors.TRESearchError_SearchCancelled)
				{
					MessageBox.Show(string.Format("{0}\n\n{1} {2:x}", VELTEVAN.Forms.Open.Properties.Resources.ErrorOnSearchCompleted, strErrorMsg, iResult), Text,
						MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, DefaultOptions);
				}
			}
			catch (Exception e)
			{
				DisplayError(e, (UInt16)0xA023);
			}
			Monitor.Exit(m_dictSearchesInProgress);
			ResetCursor();
		}

		#endregion

		/// <summary>
		/// The repository nodes: the children of the fixed root node when one exists, otherwise the
		/// tree's own root nodes.
		/// </summary>
		TreeNodeCollection TopLevelTreeNodes
		{
			get
			{
				if (TreeHasStaticTopLevelNode() &&
					m_tree.Nodes.Count > 0)
				{
					return m_tree.Nodes[0].Nodes;
				}
				else
				{
					return m_tree.Nodes;
				}
			}
		}

		#region GUI Handling
		//GUI
		bool m_bLabelFirst = false;

		/// <summary>
		/// Opens the selected rows when the displayed node's children can be opened. Otherwise it
		/// steps into the tree child whose text equals the selected row, as a file browser would.
		/// </summary>
		private void m_butOpen_Click(object sender, EventArgs e)
		{
			m_bAutoLoadMode = false;
			// Files of an earlier open are not returned again.
			m_contentfiles = null;
			// Keeps the button from closing the form by itself; OpenSelection sets the form's
			// DialogResult only when something is returned.
			m_butOpen.DialogResult = DialogResult.None;

			if (m_list.SelectedItems.Count > 0 && m_nodeDisplayedInList != null)
			{
				if (m_bSearcherTestMode ||
					(m_nodeDisplayedInList.Tag != null &&
					((ResultsCacheItem)m_nodeDisplayedInList.Tag).ChildrenCanOpen))
				{
					OpenSelection();
				}
				else
				{
					//remember the file we're expanding:
					string strFilename = m_list.SelectedItems[0].Text;

					if (!m_nodeDisplayedInList.IsExpanded)
					{
						m_nodeDisplayedInList.Expand();
					}

					foreach (TreeNode node in m_nodeDisplayedInList.Nodes)
					{
						if (node.Text == strFilename)
						{
							// Setting SelectedNode raises BeforeSelect, which makes this node the
							// displayed one and starts its browse. The checks after the loop
							// therefore see the new node.
							m_tree.SelectedNode = node;
						}
					}

					//when expanding lists that have 1 child only, then this is auto load mode
					if (m_nodeDisplayedInList.Tag != null)
					{
						// An empty ChildrenGroupBy means the children are sessions, so a single
						// result can be opened without another click.
						if (((ResultsCacheItem)m_nodeDisplayedInList.Tag).ChildrenGroupBy == "")
						{
							m_bAutoLoadMode = true;
						}
					}
				}
			}
		}

		/// <summary>
		/// Turns the selected rows into the dialog's result and closes the dialog when there is
		/// one. In player mode, a selection that crosses midnight yields a time range in
		/// m_dictSelectedItemDetails instead of files.
		/// </summary>
		private void OpenSelection()
		{
			this.Cursor = Cursors.WaitCursor;

			try
			{
				if (m_contentfiles == null)
				{
					List<ResultsCacheItem> results = new List<ResultsCacheItem>();
					if (m_list.SelectedItems.Count == 0)
					{
						MessageBox.Show(VELTEVAN.Forms.Open.Properties.Resources.NoItemsSelected, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, DefaultOptions);
					}
					m_contentfiles = new List<ITREContentFile>();
					if (m_bGroupByDay)
					{
						// With group-by-day, each row stands for one content type, so every
						// session of that type under the displayed day is collected.
						foreach (ListViewItem item in m_list.SelectedItems)
						{
							ResultsCacheItem[] reslist = GetSessionListFromGroupByDayItem(
								(ResultsCacheItem)m_nodeDisplayedInList.Tag,
								((ResultsCacheItem)item.Tag).ContentType);
							if (reslist != null)
							{
								foreach (ResultsCacheItem res in reslist)
								{
									results.Add(res);
								}
							}
						}
					}
					else
					{
						foreach (ListViewItem item in m_list.SelectedItems)
						{
							if (item.Tag != null)
								results.Add((ResultsCacheItem)item.Tag);
						}
					}

					if (results.Count == 0)
					{
						DisplayError((UInt16)0xA005);
					}
					else
					{
						bool bPreMidnightCrossed = false;
						bool bPostMidnightCrossed = false;
						// Both checks get the same result list, but only the pre-midnight check
						// looks into each item's children.
						if (m_iPlayerMode == 1)
						{
							bPreMidnightCrossed = IsPreMidnightCrossed(results.ToArray());
							bPostMidnightCrossed = IsPostMidnightCrossed(results.ToArray());
						}

						if (m_iPlayerMode == 0 || (bPreMidnightCrossed == false && bPostMidnightCrossed == false))
						{
							foreach (ResultsCacheItem resitem in results)
							{
								if (resitem != null)
								{
									RetrieveContentFiles(resitem);
								}
								else
								{
									DisplayError((UInt16)0xA006);
								}
							}
							if (m_contentfiles.Count == 0)
							{
								DisplayError((UInt16)0xA007);
							}
						}
						else
						{
							//add extra days for player mode
							System.Diagnostics.Debug.Assert(m_iPlayerMode == 1);

							m_dictSelectedItemDetails.Clear();

							// The range comes from the first result only. Example: start date the
							// 10th at 00:00 with both crossings gives the 9th 00:00 to the 12th
							// 00:00; with neither crossing it would be the 10th to the 11th.
							TRERepositoryDirector director = results[0].RepositoryDirector;

							m_dictSelectedItemDetails.Clear();
							m_dictSelectedItemDetails.Add("label", results[0].Label);
							m_dictSelectedItemDetails.Add("type", results[0].ContentType);
							m_dictSelectedItemDetails.Add("starttime", results[0].StartDateAsDateTime.AddDays(bPreMidnightCrossed ? -1 : 0));
							m_dictSelectedItemDetails.Add("endtime", results[0].StartDateAsDateTime.AddDays(bPostMidnightCrossed ? 2 : 1));
							m_dictSelectedItemDetails.Add("repositorydirector", director);
							// Null here marks the range as the result, so the test below closes
							// the dialog.
							m_contentfiles = null;

							director = null;
						}

					}
				}

				// Closes for a player range or at least one file. An empty list is reset to null
				// and the dialog stays open.
				if (m_contentfiles == null || m_contentfiles.Count > 0)
				{
					DialogResult = DialogResult.OK;
					Close();
				}
				else if (m_contentfiles.Count == 0)
				{
					m_contentfiles = null;
				}

			}
			catch (Exception e)
			{
				DisplayError(e, (UInt16)0xA008);
				m_contentfiles = null;
			}

			ResetCursor();

		}

		/// <summary>
		/// Appends the files its plugin returns for one session to m_contentfiles. Returned objects
		/// that are not content files are reported and skipped.
		/// </summary>
		private void RetrieveContentFiles(ResultsCacheItem resitem)
		{
			ITRERepositoryBrowse browse = resitem.Browse;
			ITRESearchResult isrResult = resitem.SearchResult;
			if (browse != null && isrResult != null)
			{
				try
				{
					object[] returnedFiles = browse.Retrieve(isrResult);
					if (returnedFiles != null)
					{
						foreach (object returnedObj in returnedFiles)
						{
							ITREContentFile contentFile = returnedObj as ITREContentFile;
							if (contentFile != null)
							{
								m_contentfiles.Add(contentFile);
							}
							else
							{
								DisplayError((UInt16)0xA009);
							}
						}
					}
				}
				catch (Exception e)
				{
					DisplayError(e, (UInt16)0xA00A);
				}
			}
			else
			{
				DisplayError((UInt16)0xA00B);
			}
			browse = null;
			isrResult = null;
		}

		/// <summary>
		/// Meant to be read after the dialog closed with files. When m_contentfiles is null, as
		/// after a player-mode range or a cancel, ToArray throws NullReferenceException.
		/// </summary>
		public ITREContentFile[] GetContentFiles()
		{
			return m_contentfiles.ToArray();
		}

		private void m_list_ItemActivate(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Replaces items that have children by those children, then reports whether any session
		/// starts within the first 300 seconds of its start date. A start date of the 10th with a
		/// session at 00:03:00 gives true; 00:06:00 gives false.
		/// </summary>
		private bool IsPreMidnightCrossed(ResultsCacheItem[] arResItem)
		{
			bool bPreMidnightCrossed = false;

			List<ResultsCacheItem> resitemlist = new List<ResultsCacheItem>();

			foreach (ResultsCacheItem item in arResItem)
			{
				if (item.Children.Count > 0)
				{
					foreach (ResultsCacheItem child in item.Children)
					{
						resitemlist.Add(child);
					}
				}
				else
				{
					resitemlist.Add(item);
				}
			}

			foreach (ResultsCacheItem resitem in resitemlist)
			{
				if (resitem != null)
				{
					if (resitem.StartTimeAsDateTime >= resitem.StartDateAsDateTime.Date &&
						resitem.StartTimeAsDateTime <= resitem.StartDateAsDateTime.Date.AddSeconds(300))
					{
						bPreMidnightCrossed = true;
					}
				}
			}
			return bPreMidnightCrossed;
		}

		/// <summary>
		/// True when any given item ends at or after 23:59:54 of its start date. Only the items
		/// themselves are checked, not their children.
		/// </summary>
		private bool IsPostMidnightCrossed(ResultsCacheItem[] arResItem)
		{
			bool bPostMidnightCrossed = false;

			foreach (ResultsCacheItem resitem in arResItem)
			{
				if (resitem != null)
				{
					if (resitem.EndTimeAsDateTime >= resitem.StartDateAsDateTime.Date.AddDays(1).AddSeconds(-6))
					{
						bPostMidnightCrossed = true;
					}
				}
			}
			return bPostMidnightCrossed;
		}

		/// <summary>
		/// Open is enabled only when the list has rows, the first row is not the searching
		/// placeholder, and at least one row is selected with no placeholder among the selection.
		/// </summary>
		private void RefreshOpenButton()
		{
			bool bEnabled = m_list.Items.Count > 0;
			if (bEnabled)
			{
				if (m_list.Items.Count >= 1 && m_list.Items[0].Text == m_strEnumerating)
				{
					bEnabled = false;
				}
			}
			if (bEnabled)
				if (m_list.SelectedItems.Count > 0)
				{
					foreach (ListViewItem item in m_list.SelectedItems)
					{
						if (bEnabled)
						{
							if (item.Text == m_strEnumerating)
							{
								bEnabled = false;
							}
						}
					}
				}
				else
				{
					bEnabled = false;
				}
			m_butOpen.Enabled = bEnabled;
		}

		private void m_list_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
		{
			RefreshOpenButton();
		}

		public void RefreshList()
		{
			RefreshList(false, false, false);
		}

		public void RefreshList(bool bKeepSel, bool bOptimisedUpdate)
		{
			RefreshList(bKeepSel, bOptimisedUpdate, false);
		}

		/// <summary>
		/// Returns the stored column array, so width edits persist. It is null when no node is
		/// displayed. It is "searchfolder" for a node without a cache item, "contentfile" for an
		/// empty group, and otherwise the group name itself, which must be one of the four keys.
		/// </summary>
		private ColumnData[] GetColumnsData()
		{
			ColumnData[] data = null;

			ResultsCacheItem parent = null;
			if (m_nodeDisplayedInList != null)
			{
				parent =
				m_nodeDisplayedInList.Tag as ResultsCacheItem;
				string strGroupBy = "searchfolder";
				if (parent != null)
				{
					strGroupBy = parent.ChildrenGroupBy;
					if (strGroupBy == "")
						strGroupBy = "contentfile";
				}

				data = m_dictListColumns[strGroupBy].Columns;
			}

			return data;
		}

		/// <summary>
		/// Unsubscribes the handler and drops the timer, so a later result can schedule a new one.
		/// </summary>
		private void StopRefreshListTimer()
		{
			if (m_timerRefreshList != null)
			{
				m_timerRefreshList.Stop();
				m_timerRefreshList.Elapsed -= new System.Timers.ElapsedEventHandler(RefreshListEvent);
				m_timerRefreshList = null;
			}
		}

		/// <summary>
		/// Full mode clears and rebuilds the rows, and also the columns unless bKeepSel is set.
		/// Optimised mode builds the new rows separately and merges them into the current rows by
		/// position. bUncachedUpdate only affects group-by-day rows.
		/// </summary>
		public void RefreshList(bool bKeepSel, bool bOptimisedUpdate, bool bUncachedUpdate)
		{
			// In optimised mode rows stay in place, so their selection is kept without restoring
			// it by text.
			if (bOptimisedUpdate)
				bKeepSel = false;

			try
			{
				StopRefreshListTimer();

				List<string> displayTextStoreSelection = new List<string>();
				List<ListViewItem> newlist = new List<ListViewItem>();

				if (bKeepSel)
				{
					foreach (ListViewItem item in m_list.SelectedItems)
					{
						displayTextStoreSelection.Add(item.Text);
					}
				}

				if (bOptimisedUpdate == false)
				{
					this.Cursor = Cursors.AppStarting;
					m_list.Items.Clear();
					m_list.BeginUpdate();
				}

				// A full refresh that keeps the selection reuses the existing columns.
				if (bOptimisedUpdate == false && false == bKeepSel)
				{
					m_list.Columns.Clear();
				}
				m_list.Enabled = true;

				if (m_nodeDisplayedInList != null)
				{
					if (m_list.Columns.Count == 0)
					{
						ColumnData[] data = GetColumnsData();
						if (data != null && data.GetLength(0) > 0)
						{
							//setup columns for listview
							foreach (ColumnData cd in data)
							{
								ColumnHeader header = new ColumnHeader();
								header.Text = cd.Name;
								header.Width = cd.Width;
								m_list.Columns.Add(header);
							}
						}
						else
						{
							// Fallback single column titled by the children's group name, or
							// "data" when there is none.
							ColumnHeader header = new ColumnHeader();
							header.Text = "data";
							if (m_nodeDisplayedInList != null &&
							m_nodeDisplayedInList.Tag != null &&
							((ResultsCacheItem)m_nodeDisplayedInList.Tag).ChildrenGroupBy != "")
							{
								header.Text = ((ResultsCacheItem)m_nodeDisplayedInList.Tag).ChildrenGroupBy;
							}
							header.Width = 200;
							m_list.Columns.Add(header);
						}
					}
					//Start by finding our tree depth
					if (GetNodeDepth(m_nodeDisplayedInList) >= 0)
					{
						ResultsCacheItem parent =
							m_nodeDisplayedInList.Tag as ResultsCacheItem;

						if (parent != null)
						{
							if (parent.Enumerating)
							{
								if (bOptimisedUpdate == false)
								{
									m_list.Items.Add(m_strEnumerating);
								}
								else
								{
									newlist.Add(new ListViewItem(m_strEnumerating));
								}
							}
							else if (bOptimisedUpdate && m_list.Items.Count > 0 &&
								m_list.Items[0].Text == m_strEnumerating)
							{
								// Once a browse ends, an optimised update drops the leading
								// placeholder row, since the merge below never removes rows.
								m_list.Items.RemoveAt(0);
							}
							if (parent.ChildrenGroupBy == "" && m_bGroupByDay == true)
							{
								ListViewItem[] arrayitems = GetGroupByDaySessionList(parent, bUncachedUpdate);
								foreach (ListViewItem item in arrayitems)
								{
									if (bOptimisedUpdate == false)
									{
										m_list.Items.Add(item);
									}
									else
									{
										newlist.Add(item);
									}
									// The first aggregated row is selected unless a stored
									// selection will be restored.
									if (arrayitems.GetLength(0) > 0)
									{
										if (!bKeepSel || displayTextStoreSelection.Count == 0)
										{
											arrayitems[0].Selected = true;
										}
									}
								}
							}
							else
							{
								for (int i = 0; i < parent.GetChildCount(); i++)
								{
									ListViewItem item = new ListViewItem();
									// Index 0 of PropertyValues is not copied; the row text is the
									// child's Value, and the remaining values become the
									// sub-items.
									string[] bits = parent.GetChild(i).PropertyValues;
									item.Text = parent.GetChild(i).Value;
									for (int j = 1; j < bits.GetLength(0); j++)
									{
										item.SubItems.Add(bits[j]);
									}
									item.Tag = parent.GetChild(i);
									if (bOptimisedUpdate == false)
									{
										m_list.Items.Add(item);
									}
									else
									{
										newlist.Add(item);
									}

								}
							}
						}
					}
					else
					{
						// Repository rows get no Tag, so OpenSelection finds nothing to collect
						// from them.
						foreach (TreeNode node in TopLevelTreeNodes)
						{
							ResultsCacheItem item = (ResultsCacheItem)node.Tag;
							if (item != null)
							{
								ListViewItem li = new ListViewItem();
								string[] bits = item.PropertyValues;
								li.Text = bits[0];
								for (int i = 1; i < bits.GetLength(0); i++)
								{
									li.SubItems.Add(bits[i]);
								}
								if (bOptimisedUpdate == false)
								{
									m_list.Items.Add(li);
								}
								else
								{
									newlist.Add(li);
								}

							}
						}
					}
					// Merges by position. For old [A,B] and new [A,C,B]: A matches and its
					// sub-items are updated, C is inserted before B, and B then matches. Old rows
					// past the new list are left. The sub-item loop assumes a new row has at least
					// as many sub-items as the old one.
					if (bOptimisedUpdate)
					{
						//Now compare m_list and newlist
						int oldindex = 0;
						for (int i = 0; i < newlist.Count; i++)
						{
							if (oldindex >= m_list.Items.Count)
							{
								m_list.Items.Add(newlist[i]);
							}
							else if (m_list.Items[oldindex].Text == newlist[i].Text)
							{
								//may have same text, clone other details
								for (int j = 0; j < m_list.Items[oldindex].SubItems.Count; j++)
								{
									if (m_list.Items[oldindex].SubItems[j].Text !=
										newlist[i].SubItems[j].Text)
									{
										m_list.Items[oldindex].SubItems[j].Text = newlist[i].SubItems[j].Text;
									}
								}
							}
							else
							{
								m_list.Items.Insert(oldindex, newlist[i]);
							}
							oldindex++;
						}
					}
				}

				// Restores the selection by text, so every row with a stored text becomes
				// selected, duplicates included.
				if (bKeepSel && displayTextStoreSelection.Count > 0)
				{
					foreach (ListViewItem li in m_list.Items)
					{
						foreach (string strText in displayTextStoreSelection)
						{
							if (strText == li.Text)
							{
								li.Selected = true;
							}
						}
					}
				}

				// Closes the BeginUpdate from a full refresh; optimised updates never began one.
				if (bOptimisedUpdate == false)
				{
					m_list.EndUpdate();
					ResetCursor();
				}
				RefreshOpenButton();
			}
			catch (Exception e)
			{
				DisplayError(e, (UInt16)0xA00C);
			}
		}

		/// <returns>list of sessions for the day - grouped by session type</returns>
		private ListViewItem[] GetGroupByDaySessionList(ResultsCacheItem parent, bool bUncachedUpdate)
		{
			List<ListViewItem> retvals = new List<ListViewItem>();
			List<string> strContentTypes = new List<string>();

			if (parent != null)
			{
				for (int j = 0; j < parent.GetChildCount(); j++)
				{
					ListViewItem item = new ListViewItem();
					item.Text = "";
					DateTime dtStartEarliest = DateTime.MaxValue;
					DateTime dtEndLatest = DateTime.MinValue;
					int iNumChildren = 0;
					long lDurationInMS = 0;

					for (int i = 0; i < parent.GetChildCount(); i++)
					{
						if (item.Text == "")
						{
							item.Text = parent.GetChild(i).Value;
							foreach (string strType in strContentTypes)
							{
								if (strType.ToLower() == item.Text.ToLower())
								{
									item.Text = "";
								}
							}
							if (item.Text != "")
							{
								strContentTypes.Add(item.Text);
							}
						}
						if (item.Text == parent.GetChild(i).Value)
						{
							if (parent.GetChild(i).StartTimeAsDateTime <
								dtStartEarliest)
							{
								dtStartEarliest = parent.GetChild(i).StartTimeAsDateTime;
							}

							DateTime dtEnd;
							if (bUncachedUpdate)
							{
								dtEnd = parent.GetChild(i).EndTimeAsDateTimeUncached;
							}
							else
							{
								dtEnd = parent.GetChild(i).EndTimeAsDateTime;
							}

							if (dtEnd > dtEndLatest)
							{
								dtEndLatest = dtEnd;
							}
							if (item.Tag == null)
							{
								// The row keeps its first matching child; OpenSelection uses that
								// child's ContentType to collect every session of the type.
								item.Tag = parent.GetChild(i);
							}
							iNumChildren++;

							if (bUncachedUpdate)
							{
								lDurationInMS += parent.GetChild(i).DurationInMSUncached;
							}
							else
							{
								lDurationInMS += parent.GetChild(i).DurationInMS;
							}
						}
					}

					DateTime dtStartDate = parent.StartDateAsDateTime;
					// A session that began the previous day is shown as starting at the displayed
					// day's start.
					if (dtStartEarliest < dtStartDate)
					{
					    dtStartEarliest = dtStartDate;
					}

					bool bCrossesDateThreshold = false;
					if (false == m_bSearcherTestMode)
					{
						// An end after 23:59:59 of the start date is shown with its date, so a
						// time alone cannot mislead.
						if (dtEndLatest > parent.StartDateAsDateTime.AddDays(1).AddSeconds(-1))
						{
							bCrossesDateThreshold = true;
						}
					}
					else
					{
						bCrossesDateThreshold = true;
					}

					// Durations are truncated to whole seconds and the hours are not wrapped:
					// 3,725,000 ms shows as 01:02:05 and 90,000 s as 25:00:00.
					long lDurationInSeconds = lDurationInMS / 1000;

					if (item.Text != "")
					{
						if (m_bSearcherTestMode)
						{
							item.SubItems.Add(string.Format("{0}", dtStartEarliest.ToString()));
						}
						else
						{
							item.SubItems.Add(string.Format("{0}", dtStartEarliest.ToLongTimeString()));
						}
						if (parent.Enumerating == false)
						{
							if (bCrossesDateThreshold)
							{
								item.SubItems.Add(string.Format("{0}", dtEndLatest.ToString()));
							}
							else
							{
								item.SubItems.Add(string.Format("{0}", dtEndLatest.ToLongTimeString()));
							}
							item.SubItems.Add(string.Format("{0}", iNumChildren));
							item.SubItems.Add(
								string.Format("{0:D2}:{1:D2}:{2:D2}",
									lDurationInSeconds / 3600,
									(lDurationInSeconds % 3600) / 60,
									(lDurationInSeconds % 60)));
						}
						else
						{
							// While the browse runs, the end, count and duration columns stay
							// blank because they are not final.
							item.SubItems.Add("");
							item.SubItems.Add("");
							item.SubItems.Add("");
						}
						retvals.Add(item);
					}
				}
			}
			return retvals.ToArray();
		}

		/// <summary>
		/// Every child of the day whose ContentType matches case-insensitively. A null or empty
		/// type gives an empty array.
		/// </summary>
		private ResultsCacheItem[] GetSessionListFromGroupByDayItem(ResultsCacheItem parent, string strContentType)
		{
			List<ResultsCacheItem> retvals = new List<ResultsCacheItem>();
			if (parent != null && strContentType != null && strContentType != "")
			{
				for (int i = 0; i < parent.GetChildCount(); i++)
				{
					if (parent.GetChild(i).ContentType.ToLower() ==
						strContentType.ToLower())
					{
						retvals.Add(parent.GetChild(i));
					}
				}
			}

			return retvals.ToArray();
		}

		/// <summary>
		/// Expands the fixed root only when it is the tree's single root.
		/// </summary>
		private void ExpandTopLevelTreeNode()
		{
			if (TreeHasStaticTopLevelNode())
			{
				if (m_tree.Nodes.Count == 1)
				{
					m_tree.Nodes[0].Expand();
				}
			}
		}

		/// <summary>
		/// Setting SelectedNode raises BeforeSelect, which clears the list and starts a browse. The
		/// displayed node is then set explicitly to the result, or to null when the tree is empty.
		/// </summary>
		private void SelectDefaultTreeNode()
		{
			try
			{
				if (m_tree.Nodes.Count >= 1)
				{
					m_tree.SelectedNode = m_tree.Nodes[0];
				}
				else
				{
					m_tree.SelectedNode = null;
				}
				m_nodeDisplayedInList = m_tree.SelectedNode;
			}
			catch (Exception e)
			{
				MessageBox.Show(e.ToString(), Text,
					MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, DefaultOptions);
			}
		}

		//list of labels
		public void RefreshTree()
		{
			this.Cursor = Cursors.WaitCursor;
			try
			{
				bool bInvokeSearchFolderDlg = false;

				ResultsCacheItem itemTag = null;
				if (m_nodeDisplayedInList != null)
				{
					itemTag = m_nodeDisplayedInList.Tag as ResultsCacheItem;
				}
				m_nodeDisplayedInList = null;
				string strRepoNameSelected = "";
				if (itemTag != null)
				{
					strRepoNameSelected = itemTag.RepositoryName;
					string foo1 = itemTag.Label;
					string foo2 = itemTag.StartDate;
				}

				m_tree.SelectedNode = null;
				//remove all top level nodes
				TopLevelTreeNodes.Clear();
				if (m_repmgr != null)
				{
					if (m_strRepository != "")
					{
						// A fixed repository gets priority 1 and uses its path as both descriptor
						// and name.
						SearchFolder result = new SearchFolder(
							m_strRepository,
							m_strRepository,
							1);
						InsertRepositoryItem(result);
						result = null;
					}
					else
					{
						ITRESearchFolder[] results = GetSearchFolders();
						if (results.Length == 0)
						{
							if (LaunchManageDlgIfNoSearchFolders == true)
							{
								bInvokeSearchFolderDlg = true;
							}
						}
						foreach (ITRESearchFolder result in results)
						{
							InsertRepositoryItem(result);
						}
					}
				}
				if (bInvokeSearchFolderDlg == false)
				{
					if (m_bAutoExpand)
					{
						ExpandTopLevelTreeNode();
						if (strRepoNameSelected != null && strRepoNameSelected != "")
						{
							foreach (TreeNode topLevelNode in TopLevelTreeNodes)
							{
								if (topLevelNode.Text == strRepoNameSelected)
								{
									if (m_bSearcherTestMode == false)
									{
										topLevelNode.Expand();
									}
									m_tree.SelectedNode = topLevelNode;
								}
							}
						}
						else
						{
							this.SelectDefaultTreeNode();
						}
						m_tree.Focus();
						RefreshList();
					}
				}

				if (bInvokeSearchFolderDlg)
				{
					// Cleared before the manage dialog opens, so an empty folder list opens it
					// only once. EditSearchFolders already rebuilds the tree, and the call after
					// it rebuilds it again.
					LaunchManageDlgIfNoSearchFolders = false;

					EditSearchFolders();
					RefreshTree();
				}
				itemTag = null;
			}
			catch (Exception e)
			{
				DisplayError(e, (UInt16)0xA00D);
			}
			ResetCursor();
		}

		/// <summary>
		/// Copies each search folder from the manager into a SearchFolder with the same descriptor,
		/// display name and priority.
		/// </summary>
		private ITRESearchFolder[] GetSearchFolders()
		{
			List<ITRESearchFolder> retvals = new List<ITRESearchFolder>();

			foreach (ITRESearchFolder folder in SearchFolderManager.GetSearchFolders())
			{
                //Converting to proper type
				SearchFolder resitem = new SearchFolder(folder.Descriptor, folder.DisplayName, folder.Priority);

				retvals.Add(resitem);
			}

			return retvals.ToArray();
		}

		/// <summary>
		/// iPos is the child's index in the cache item. A leading blank or placeholder child shifts
		/// it by one, so with the placeholder at 0, child 2 goes to node index 3. A parent with no
		/// children makes Nodes[0] throw, and the outer catch reports it.
		/// </summary>
		private void InsertTreeItem(
			ref ResultsCacheItem item,
			ref TreeNode nodeParent,
			int iPos)
		{
			try
			{
				if (nodeParent != null)
				{
					TreeNode child = new TreeNode(
						item.Value,
						0,
						1);
					if (item.ChildrenToTree)
					{
						//simply add expansion folder - this will be removed when we enumerate
						//and cache.
						child.Nodes.Add(new TreeNode(
							" ",
							2,
							2));
					}
					child.Tag = item;
					if (nodeParent.Nodes[0].Text == " " ||
						nodeParent.Nodes[0].Text == m_strEnumerating)
					{
						iPos++;
					}
					try
					{
						nodeParent.Nodes.Insert(iPos, child);
					}
					catch (System.Runtime.InteropServices.COMException e)
					{
						DisplayError(e, (UInt16)0xA029);
					}
					catch (Exception e)
					{
						DisplayError(e, (UInt16)0xA02A);
					}
				}
				else
				{
					DisplayError((UInt16)0xA00E);
				}
			}
			catch (Exception e)
			{
				DisplayError(e, (UInt16)0xA00F);
			}
		}

		/// <summary>
		/// Adds one browse result under the node browsed for its query id. Under a node grouped by
		/// label with label-first order, a result is grouped by start date. A result under a node
		/// of the second level (start date with label first, or label with date first) is a
		/// session: it is kept out of the tree, its search result is cached and its group is empty.
		/// Under an empty group, results typed "tll" are skipped. Otherwise the new item is grouped
		/// by label.
		/// </summary>
		private void ProcessNewSearchResult(int iSearchId, ITRESearchResult result)
		{
			int iSearchTickCountIn = System.Environment.TickCount;

			Monitor.Enter(m_dictSearchesInProgress);
			try
			{
				if (result != null)
				{
					TreeNode nodeSearching = null;
					int iSearchTickCount = System.Environment.TickCount;
					if (m_dictSearchesInProgress.TryGetValue(iSearchId, out nodeSearching) &&
						nodeSearching != null)
					{
						ResultsCacheItem tag = nodeSearching.Tag as ResultsCacheItem;
						if (tag != null)
						{
							bool bIsTll = false;

							string strGroupBy = "label";

							bool bCacheSearchResult = false;
							bool bChildrenToTree = true; // default
							if (tag.ChildrenGroupBy.ToLower() == "label" && m_bLabelFirst)
							{
								strGroupBy = "startdate";
							}
							if ((tag.ChildrenGroupBy.ToLower() == "startdate" && m_bLabelFirst == true) ||
								(tag.ChildrenGroupBy.ToLower() == "label" && false == m_bLabelFirst))
							{
								bChildrenToTree = false;
								strGroupBy = "";

								bCacheSearchResult = true;
							}
							else if (tag.ChildrenGroupBy == "")
							{
								strGroupBy = "";
								try
								{
									if (result.ReturnValues.GetProperty("type").ToString().Equals("tll", StringComparison.CurrentCultureIgnoreCase))
									{
										bIsTll = true;
									}
								}
								catch (Exception)
								{
								}
							}

							iTime1 += System.Environment.TickCount - iSearchTickCount;

							if (!bIsTll)
							{
								int iSearchTickCount2 = System.Environment.TickCount;

								ResultsCacheItem newitem = new ResultsCacheItem(
									result, strGroupBy, bCacheSearchResult);
								newitem.ChildrenToTree = bChildrenToTree;
								// Child items share the repository's plugin so they can be browsed
								// and retrieved later.
								ITRERepositoryBrowse browse = tag.Browse;
								newitem.Browse = browse;

								browse = null;


								iTime2 += System.Environment.TickCount - iSearchTickCount2;

								if (newitem.Label != "" &&
									newitem.StartTimeAsDateTime != DateTime.MinValue &&
									newitem.ContentType != "")
								{
									//UI guarantee: no two nodes have same label and start time.

									//determine if new item is unique and...            ***UNIQUENESS HACK***
									//determine if we can update a result with these details
									//need to do this first so that we ignore items with same label and start time and only one result will remain
									//ie. this is the hack for tlls overwrites
									for (int i = 0; i < tag.Children.Count && newitem != null; i++)
									{
										// A result with the same label, start time and content
										// type as an existing child replaces that child's details
										// and adds no node.
										if (tag.Children[i].Label == newitem.Label &&
											tag.Children[i].StartTimeAsDateTime == newitem.StartTimeAsDateTime &&
											tag.Children[i].ContentType == newitem.ContentType)
										{
											//update with details of this item
											tag.UpdateChild(i, newitem);
											newitem = null;
										}
									}
								}

								if (newitem != null)
								{
									int iTime3Tick = System.Environment.TickCount;

									int iChild = tag.AddChild(newitem);

									if (tag.ChildrenToTree)
									{
										InsertTreeItem(ref newitem, ref nodeSearching, iChild);
									}
									iTime3 += System.Environment.TickCount - iTime3Tick;
								}
							}


							int iSearchTickCountTwo = System.Environment.TickCount;

							if ((this.m_nodeDisplayedInList == nodeSearching))
							{
								// Beyond five children, list refreshes run at most once per 500
								// ms. A result arriving sooner starts a one-shot 1 s timer, unless
								// one is pending, so the last results still appear.
								if (tag.Children.Count > 5)
								{
									//need to wait before we update list, or we'll have enumeration performance issues
									if (m_dtLastNewResultUpdateListTime.AddMilliseconds(500) < DateTime.Now)
									{
									    StopRefreshListTimer();
									    RefreshList(true, true);
									    m_dtLastNewResultUpdateListTime = DateTime.Now;
									}
									else if (m_timerRefreshList == null)
									{
										m_timerRefreshList = new System.Timers.Timer();
										m_timerRefreshList.AutoReset = false;
										// Elapsed is raised on the dialog's thread, which owns the list.
										m_timerRefreshList.SynchronizingObject = this;
										m_timerRefreshList.Elapsed += new System.Timers.ElapsedEventHandler(RefreshListEvent);
										m_timerRefreshList.Interval = 1000;
										m_timerRefreshList.Start();
									}
								}
								else
								{
									RefreshList(true, true);
								}
							}
							iTime4 += System.Environment.TickCount - iSearchTickCountTwo;
						}
						tag = null;
					}
					else
					{
						DisplayError((UInt16)0xA010);
					}
				}
				else
				{
					DisplayError((UInt16)0xA011);
				}
			}
			catch (Exception e)
			{
				DisplayError(e, (UInt16)0xA012);
			}
			result = null;
			Monitor.Exit(m_dictSearchesInProgress);

			iTime += System.Environment.TickCount - iSearchTickCountIn;
		}

		/// <summary>
		/// Closes first and then drops the cached items held by the repository nodes and their
		/// direct children, before a forced collection that also waits for finalizers.
		/// </summary>
		private void m_butCancel_Click(object sender, EventArgs e)
		{
			Close();
			for (int i = 0; i < TopLevelTreeNodes.Count; i++)
			{
				foreach (TreeNode node in TopLevelTreeNodes[i].Nodes)
				{
					node.Tag = null;
				}
				TopLevelTreeNodes[i].Tag = null;
			}

			GC.Collect();
			GC.WaitForPendingFinalizers();
		}

		private void m_tree_AfterSelect(object sender, TreeViewEventArgs e)
		{
		}

		/// <summary>
		/// Browses a node below the top level once: only when it is neither enumerating nor already
		/// enumerated. It clears the old children and registers the query id before calling
		/// BrowseResults with the node's search result and group.
		/// </summary>
		private void BrowseSubLevel(TreeNode node)
		{
			this.Cursor = Cursors.WaitCursor;
			Monitor.Enter(m_dictSearchesInProgress);
			try
			{
				ResultsCacheItem parent =
					node.Tag as ResultsCacheItem;
				if (parent != null)
				{
					if (false == parent.Enumerating && false == parent.EnumeratedSuccessfully)
					{
						parent.Children.Clear();

						ITRESearchResult result = parent.SearchResult;
						if (result != null)
						{
							ITRERepositoryBrowse browse = parent.Browse;
							if (browse != null)
							{
								// Registered before the call and under the lock, which Monitor
								// lets this thread re-enter. Events raised on this thread during
								// the call therefore find the node.
								m_dictSearchesInProgress.Add(++m_iQueryId, node);

								browse.BrowseResults(m_iQueryId, result, parent.ChildrenGroupBy);
								browse = null;
							}
							result = null;
						}
						else
						{
							DisplayError((UInt16)0xA01A);
						}
					}
				}
				else
				{
					DisplayError((UInt16)0xA01B);
				}
			}
			catch (Exception e)
			{
				DisplayError(e, (UInt16)0xA01C);
			}
			Monitor.Exit(m_dictSearchesInProgress);
			ResetCursor();
		}

		/// <summary>
		/// Starts browsing a repository node through the browse plugin of its director. The
		/// plugin is kept in the node's ResultsCacheItem, where the nodes below take it from, and
		/// its search events go to the browseevents_ handlers. False when the node has no folder
		/// or no plugin browses it.
		/// </summary>
		private bool BrowseTopLevel(TreeNode node)
		{
			bool br = false;
			this.Cursor = Cursors.WaitCursor;
			Monitor.Enter(m_dictSearchesInProgress);
			try
			{
				ResultsCacheItem item = node.Tag as ResultsCacheItem;
				if (item != null && item.SearchFolder != null)
				{
					if (item.Browse == null && item.SearchFolder.RepositoryDirector != null)
					{
						// Created once per repository, and its three events are subscribed once,
						// because later calls find Browse already set.
						item.Browse = m_repmgr.BrowsePlugin(item.SearchFolder.RepositoryDirector);
						item.browseevents = item.Browse as _DTRESearchEvents_Event;
						if (item.browseevents != null)
						{
							item.browseevents.SearchStarted += new _DTRESearchEvents_SearchStartedEventHandler(browseevents_SearchStarted);
							item.browseevents.SearchResultFound += new _DTRESearchEvents_SearchResultFoundEventHandler(browseevents_SearchResultFound);
							item.browseevents.SearchCompleted += new _DTRESearchEvents_SearchCompletedEventHandler(browseevents_SearchCompleted);
						}
					}
					if (item.Browse != null)
					{
						br = true;
						// As below the top level, a repository is browsed only once.
						if (false == item.Enumerating && false == item.EnumeratedSuccessfully)
						{
							item.Children.Clear();
							Query query = new Query();
							query.RepositoryDirector = item.RepositoryDirector;
							// Same order as in BrowseSubLevel: the id is registered before the
							// plugin can raise events for it.
							m_dictSearchesInProgress.Add(++m_iQueryId, node);
							item.Browse.Browse(m_iQueryId, query, item.ChildrenGroupBy);
						}
					}
					else
					{
						DisplayError((UInt16)0xA001);
					}
				}
			}
			catch (Exception e)
			{
				DisplayError(e, (UInt16)0xA004);
			}
			Monitor.Exit(m_dictSearchesInProgress);
			ResetCursor();
			return br;
		}

		/// <summary>
		/// Lists the sessions of a node whose children stay out of the tree (a day of a label, or a
		/// label of a day), browsed once like any node below the top level.
		/// </summary>
		private void BrowseSessions(TreeNode node)
		{
			BrowseSubLevel(node);
		}

		/// <summary>
		/// Stops the browses still running, when the dialog closes.
		/// </summary>
		private void CancelBrowsing()
		{
			StopRefreshListTimer();
			Monitor.Enter(m_dictSearchesInProgress);
			try
			{
				// Loops over a copy of the keys, so the dictionary may change while browses are
				// cancelled.
				foreach (int queryId in new List<int>(m_dictSearchesInProgress.Keys))
				{
					TreeNode node;
					if (m_dictSearchesInProgress.TryGetValue(queryId, out node))
					{
						ResultsCacheItem tag = node.Tag as ResultsCacheItem;
						if (tag != null && tag.Browse != null)
						{
							tag.Browse.CancelBrowse(queryId);
						}
					}
				}
			}
			catch (Exception e)
			{
				DisplayError(e, (UInt16)0xA01A);
			}
			Monitor.Exit(m_dictSearchesInProgress);
			ResetCursor();
		}

		/// <summary>
		/// Counts the ancestors and subtracts one when the fixed root exists. With the root: the
		/// root is -1, a repository 0 and a day under it 1. Without it, repositories are 0.
		/// </summary>
		int GetNodeDepth(TreeNode node)
		{
			int iDepth = 0;
			while (node != null)
			{
				if (node.Parent == null)
				{
					break;
				}
				else
				{
					iDepth++;
					node = node.Parent;
				}
			}
			if (true == TreeHasStaticTopLevelNode())
			{
				iDepth--;
			}
			return iDepth;
		}

		/// <summary>
		/// A repository that no plugin can browse is refused expansion; deeper nodes start their
		/// own browse.
		/// </summary>
		private void m_tree_BeforeExpand(object sender, TreeViewCancelEventArgs e)
		{
			try
			{
				if (m_bSearcherTestMode == false)
				{
					int iDepth = GetNodeDepth(e.Node);
					if (iDepth == 0)
					{
						if (false == BrowseTopLevel(e.Node))
						{
							e.Cancel = true;
						}
					}
					else if (iDepth > 0)
					{
						BrowseSubLevel(e.Node);
					}
				}
			}
			catch (Exception ex)
			{
				DisplayError(ex, (UInt16)0xA02B);
			}
		}

		private void m_tree_BeforeSelect(object sender, TreeViewCancelEventArgs e)
		{
			if (e.Node != null)
			{
				// Placeholder nodes cannot be selected.
				if (e.Node.Text == m_strEnumerating)
				{
					e.Cancel = true;
					return;
				}
			}
			// Clears the list before switching, so the old node's rows do not remain during the
			// new browse.
			m_nodeDisplayedInList = null;
			RefreshList();
			try
			{
				TreeNode tmpSel = m_nodeDisplayedInList;
				m_nodeDisplayedInList = e.Node;
				ResultsCacheItem parent =
					e.Node.Tag as ResultsCacheItem;
				if (parent != null)
				{
					// Nodes whose children go into the tree browse by depth. Nodes whose sessions
					// go only to the list, and every node in test mode, go through BrowseSessions.
					if (m_bSearcherTestMode == false &&
						parent.ChildrenToTree)
					{
						if (GetNodeDepth(e.Node) == 0)
						{
							if (false == BrowseTopLevel(e.Node))
							{
								e.Cancel = true;
							}
						}
						else if (GetNodeDepth(e.Node) > 0)
						{
							BrowseSubLevel(e.Node);
						}
						else
						{
							DisplayError((UInt16)0xA024);
						}
					}
					else
					{
						BrowseSessions(e.Node);
					}
				}
				if (e.Cancel)
				{
					m_nodeDisplayedInList = tmpSel;
				}
				RefreshList();
			}
			catch (Exception ex)
			{
				DisplayError(ex, (UInt16)0xA025);
			}
		}

		private void m_tree_AfterCollapse(object sender, TreeViewEventArgs e)
		{
		}

		/// <summary>
		/// Toggles label-first order and rebuilds the tree, since the grouping at every level
		/// depends on it. The tooltip names the order the next click would switch to.
		/// </summary>
		private void m_butOrder_Click(object sender, EventArgs e)
		{
			m_toolTip.Hide(m_butOrder);
			m_bLabelFirst = !m_bLabelFirst;
			if (m_bLabelFirst)
			{
				m_toolTip.SetToolTip(m_butOrder, Resources.m_butOrder_ToolTipDate);
			}
			else
			{
				m_toolTip.SetToolTip(m_butOrder, Resources.m_butOrder_ToolTipLabel);
			}

			RefreshTree();
		}

		private void m_butManage_Click(object sender, EventArgs e)
		{
			EditSearchFolders();
		}

		/// <summary>
		/// Opens the search folder editor modally, then takes focus back and rebuilds the tree so
		/// changed folders appear.
		/// </summary>
		private void EditSearchFolders()
		{
			SearchFoldersForm dlg = new SearchFoldersForm(true);
			dlg.ShowDialog();
			this.Focus();
			RefreshTree();
		}

		/// <summary>
		/// Opens files picked outside the repositories. The folder of the first file is used for
		/// every chosen file, which are then turned into content files and returned through
		/// OpenSelection.
		/// </summary>
		private void m_butOther_Click(object sender, EventArgs e)
		{
			DialogResult result = DialogResult.Cancel;
			try
			{
				result = m_dlgOpenOther.ShowDialog();
			}
			catch (Exception ex)
			{
				DisplayError(ex, (UInt16)0xA02D);
			}
			if (DialogResult.Cancel != result)
			{
				this.Cursor = Cursors.WaitCursor;

				List<ITRERepositoryFile> repofiles = new List<ITRERepositoryFile>();

				string strRepoFolder = "";
				try
				{
					foreach (string filename in m_dlgOpenOther.FileNames)
					{
						ITRERepositoryDirectorFactory repofactory = (ITRERepositoryDirectorFactory)Microsoft.VisualBasic.Interaction.CreateObject("VELTEVAN.MeldaLix.RepositoryDirectorFactory");
						if (repofactory != null)
						{
							if (strRepoFolder == "")
							{
								strRepoFolder = filename;
								//remove file name
								for (int i = strRepoFolder.Length - 1; i > 0; i--)
								{
									bool atSeparator = strRepoFolder[i - 1] == System.IO.Path.DirectorySeparatorChar;
									strRepoFolder = strRepoFolder.Substring(0, i);
									if (atSeparator)
									{
										break;
									}
								}
							}
							if (strRepoFolder != "")
							{
								ITRERepositoryDirector repodir = repofactory.Create(strRepoFolder);
								if (repodir != null)
								{
									ITRERepositoryFile repofile = repodir.GetRepositoryFile(filename);
									if (repofile != null)
									{
										repofiles.Add(repofile);
									}
								}
							}
						}
					}

					if (repofiles.Count > 0)
					{
						ITREContentFileFactory contentfactory = (ITREContentFileFactory)Microsoft.VisualBasic.Interaction.CreateObject("VELTEVAN.MeldaLix.ContentFileFactory");
						object[] oContentFiles = null;
						if (contentfactory != null)
						{
							oContentFiles = contentfactory.CreateContentFiles(repofiles.ToArray(),
								null);
						}
						if (oContentFiles != null && oContentFiles.GetLength(0) > 0)
						{
							m_contentfiles = new List<ITREContentFile>();
							foreach (object oContentFile in oContentFiles)
							{
								if (oContentFile is ITREContentFile)
								{
									m_contentfiles.Add((ITREContentFile)oContentFile);
								}
							}

							// m_contentfiles is already filled, so OpenSelection skips collecting
							// and closes only if at least one content file was made.
							OpenSelection();
						}
						else
						{
							DisplayError((UInt16)0xA026);
						}
					}
				}
				catch (Exception ex)
				{
					DisplayError(ex, (UInt16)0xA027);
				}
				ResetCursor();
			}
		}
		#endregion

		private void m_tree_BeforeCollapse(object sender, TreeViewCancelEventArgs e)
		{

		}

		private void m_tree_AfterExpand(object sender, TreeViewEventArgs e)
		{

		}

		private void m_list_Enter(object sender, EventArgs e)
		{
		}

		private void m_list_Leave(object sender, EventArgs e)
		{
			// Leaving the list stops auto-load, so a later single result does not open by itself.
			m_bAutoLoadMode = false;
		}

		/// <summary>
		/// Same as clicking Open, including stepping into a node.
		/// </summary>
		private void m_list_DoubleClick(object sender, EventArgs e)
		{
			m_butOpen.PerformClick();
		}

		private void m_butRefresh_Click(object sender, EventArgs e)
		{
			RefreshTree();
		}

		private void m_dlgOpenOther_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
		{

		}

		/// <summary>
		/// Keeps at least 50 pixels for the list: with a width of 300 and a splitter at 280, the
		/// splitter moves to 250.
		/// </summary>
		private void m_split_SizeChanged(object sender, EventArgs e)
		{
			try
			{
				int MinimumListWidth = 50;
				if (m_split.Width > 0)
					if (m_split.Width < m_split.SplitterDistance + MinimumListWidth)
						m_split.SplitterDistance = Math.Max(0, m_split.Width - MinimumListWidth);
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Deselecting the rows also disables Open through ItemSelectionChanged.
		/// </summary>
		private void m_tree_Enter(object sender, EventArgs e)
		{
			foreach (ListViewItem item in m_list.SelectedItems)
			{
				item.Selected = false;
			}
		}

		/// <summary>
		/// Stores the new width in the displayed group's column set, which SaveSettings writes on
		/// close.
		/// </summary>
		private void m_list_ColumnWidthChanged(object sender, ColumnWidthChangedEventArgs e)
		{
			ColumnHeader col = m_list.Columns[e.ColumnIndex];
			if (col != null)
			{
				ColumnData[] data = GetColumnsData();

				if (data != null && e.ColumnIndex < data.GetLength(0))
				{
					data[e.ColumnIndex].Width = col.Width;
				}
			}
		}

		private void m_list_Resize(object sender, EventArgs e)
		{
			m_bAutoLoadMode = false;
		}

		/// <summary>
		/// Backspace with no modifier selects the parent node, which raises BeforeSelect and shows
		/// the parent's children.
		/// </summary>
		private void m_list_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.Alt == false &&
				e.Control == false &&
				e.Shift == false &&
				m_nodeDisplayedInList != null &&
				m_nodeDisplayedInList.Parent != null &&
				e.KeyCode == Keys.Back)
			{
				m_tree.SelectedNode = m_nodeDisplayedInList.Parent;
				m_bAutoLoadMode = false;
				e.Handled = true;
			}
		}

		/// <summary>
		/// Columns cannot become narrower than 20 pixels.
		/// </summary>
		private void m_list_ColumnWidthChanging(object sender, ColumnWidthChangingEventArgs e)
		{
			m_bAutoLoadMode = false;
			if (e.NewWidth < 20)
			{
				e.NewWidth = 20;
			}
		}

		/// <summary>
		/// Saves window, order and column settings, then cancels the browses still running and the
		/// pending refresh.
		/// </summary>
		private void BrowseDlg_FormClosing(object sender, FormClosingEventArgs e)
		{
			m_bAutoLoadMode = false;
			SaveSettings();
			CancelBrowsing();
		}

		/// <summary>
		/// Reapplies topmost on each activation and, when a manage process was started, rebuilds
		/// the tree after it exits. The 100 ms wait comes before the exit check.
		/// </summary>
		private void BrowseDlg_Activated(object sender, EventArgs e)
		{
			if (AlwaysOnTop)
			{
				PlaceWindowOnTop();
			}
			if (m_procManage != null)
			{
				System.Threading.Thread.Sleep(100);
				if (m_procManage.HasExited)
				{
					RefreshTree();
					m_procManage = null;
				}
			}
		}

		private void BrowseDlg_Enter(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Runs on the dialog's thread because the timer's SynchronizingObject is the form.
		/// RefreshList stops and drops the timer first, so a later result can schedule another.
		/// </summary>
		public void RefreshListEvent(object source, System.Timers.ElapsedEventArgs e)
		{
			RefreshList(true, true);
		}

		/// <summary>
		/// Makes the window topmost. The flags keep its size and position and show it.
		/// </summary>
		private void PlaceWindowOnTop()
		{
			Win32.SetWindowPos((int)this.Handle, Win32.HWND_TOPMOST,
                0, 0, 0, 0, Win32.SWP_NOSIZE | Win32.SWP_NOMOVE | Win32.SWP_SHOWWINDOW);
		}
	}
}
