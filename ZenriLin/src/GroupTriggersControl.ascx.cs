namespace ZenriLin {
    using System;
    using System.Web;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;
    using System.Collections;
    using System.Collections.Specialized;

    using System.Web.Security;
    using System.ComponentModel;

    using QualaNix;
    
    /// <summary>
    ///		Summary description for GroupTriggersControl.
    /// </summary>
    public class GroupTriggersControl : System.Web.UI.UserControl {
        protected System.Web.UI.WebControls.LinkButton LinkButtonAddNewLogObject;
        protected Group group = null;
        protected GroupTriggers triggers = null;
        protected System.Web.UI.WebControls.Button ButtonSelect;
		protected System.Web.UI.WebControls.DropDownList DropDownListMethods;
		protected System.Web.UI.WebControls.DataGrid DataGridTriggers;
        protected System.Web.UI.WebControls.Panel Panel1;
        protected System.Web.UI.WebControls.LinkButton LinkButtonAddTrigger;

        /// <summary>
        /// Runs only on the first request. Postbacks rebuild the list through the event handlers,
        /// which call SetTriggers themselves. The filter list is bound first because RestoreOptions
        /// selects from it and SetTriggers reads its SelectedValue.
        /// </summary>
        private void Page_Load(object sender, System.EventArgs e) {
            // Проверяем первый вход
            if(!IsPostBack) {
                // Заполняем список типов
                DropDownListMethods.Items.Clear();
                DropDownListMethods.DataSource = this.GetMethodsList();
                DropDownListMethods.DataBind();
                // Восстанавливаем данные
	            RestoreOptions();
                // Получаем журнал
                SetTriggers(false);
                // Если команда обновить то получаем новый список
                if(Request.QueryString["refresh"] != null && Request.QueryString["refresh"] == "1") {
                    // refresh=1 comes from the return URL built when adding a trigger. It discards
                    // the list cached in session and fetches it again, so the new trigger shows
                    // up.
                    SetTriggers(true);
                }
                // Если предыдущая страница существует, сбросим номер страницы журнала на него
                if(Session["grouptriggers_pageindex"] != null) {
                    // Returns to the page saved before going to the edit or add page. The key is
                    // never removed, so it also applies to later first visits.
                    DataGridTriggers.CurrentPageIndex = (int)Session["grouptriggers_pageindex"];
                }
                // Применяем сортировку если она есть в журнале
                if(triggers != null && Session["OptionsGroupTriggersSort"] != null && Session["OptionsGroupTriggersSortDirection"] != null) {
                    // Sort is reapplied only when both the property name and the direction are
                    // stored.
                    triggers.ApplySort((string)Session["OptionsGroupTriggersSort"], (ListSortDirection)Session["OptionsGroupTriggersSortDirection"]);
                }
                // Загружаем данные в сетку
	            SetGrid();
            }
	    }

	    // Список типов собщений
	    private StringCollection GetMethodsList() {
		    // "All" must stay first. SelectItem falls back to index 0, and SetTriggers turns "All"
		    // into an empty method filter.
		    StringCollection res = new StringCollection();
		    res.Add("All");
            res.Add("LogIn");
            res.Add("LogOut");
            res.Add("SendMessage");
            res.Add("GetMessageStatus");
            res.Add("GetCommand");
            res.Add("GetProperty");
            res.Add("GetPropertySize");
            res.Add("SetProperty");
		    return res;
	    }

	    // Восстановление данных
	    private void RestoreOptions() {
		    // The saved value is looked up by text. Value and text are equal here because the list
		    // is bound from plain strings.
		    if(Session["OptionsObjectTriggersType"] != null) {
			    SelectItem(DropDownListMethods, (string)Session["OptionsObjectTriggersType"]);
		    }
            // Если есть журнал, запомним его настройки сортировки
            triggers = (GroupTriggers)Session["CurrentObjectTriggers"];
            if(triggers != null) {
                // Если есть сортировка
                if(triggers.SortProperty != null) {
	                // The property name is stored only when a sort exists. The direction is stored
	                // whenever a list exists.
	                Session["OptionsGroupTriggersSort"] = triggers.SortProperty.Name;
                }
                Session["OptionsGroupTriggersSortDirection"] = triggers.SortDirection;
            }
	    }

	    // Сохранить данные
	    private void SaveOptions() {
		    Session["OptionsObjectTriggersType"] = DropDownListMethods.SelectedValue;
	    }

	    // Выбор элемента
	    public void SelectItem(System.Web.UI.WebControls.DropDownList list, string text) {
		    // A text that isn't in the list selects the first item, "All".
		    ListItem item = list.Items.FindByText(text);
            if(item != null) {
                list.SelectedIndex = list.Items.IndexOf(item);
            } else {
                list.SelectedIndex = 0;
            }
	    }

	    override protected void OnInit(EventArgs e) {
		    //
		    // CODEGEN: This call is required by the ASP.NET Web Form Designer.
		    //
		    InitializeComponent();
		    base.OnInit(e);
	    }

	    /// <summary>
	    ///		Required method for Designer support - do not modify
	    ///		the contents of this method with the code editor.
	    /// </summary>
	    private void InitializeComponent() {
            this.ButtonSelect.Click += new System.EventHandler(this.ButtonSelect_Click);
            this.LinkButtonAddTrigger.Click += new System.EventHandler(this.LinkButtonAddTrigger_Click);
            this.DataGridTriggers.ItemCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DataGridTriggers_ItemCommand);
            this.DataGridTriggers.PageIndexChanged += new System.Web.UI.WebControls.DataGridPageChangedEventHandler(this.DataGridTriggers_PageIndexChanged);
            this.DataGridTriggers.SortCommand += new System.Web.UI.WebControls.DataGridSortCommandEventHandler(this.DataGridTriggers_SortCommand);

            this.Load += new System.EventHandler(this.Page_Load);
        }

	    private void ButtonSelect_Click(object sender, System.EventArgs e) {
		    #region ButtonSelect_Click realization
            // The order matters. The list is rebuilt with the current filter, then the filter is
            // saved, then the grid is bound.
            try {
                // Получаем журнал
                SetTriggers(true);
                // Сохраняем данные
                SaveOptions();
                // The new list is shown from its first page.
                DataGridTriggers.CurrentPageIndex = 0;
                // Загружаем данные в сетку
                SetGrid();
            } catch (Exception ex) {
                Response.Redirect("default.aspx?page=error&text=" + Server.UrlEncode(ex.Message));
            }
		    #endregion
	    }

	    // Создание / создание и получение
        private void SetTriggers(bool bNew) {
            // Получаем группу
            group = (Group)Session["GroupObj"];
            // Without GroupObj in session, triggers keeps its value, which is null on a new
            // request, and the grid binds empty.
            if(group != null) {
                // Если надо создадим список активных запросов
                if(bNew == true) {
                    Session.Remove("CurrentObjectTriggers");
                    triggers = null;
                }
                // Если запросы пусты
                if(triggers == null) {
                    // Если запросов в сессии нет
                    if(Session["CurrentObjectTriggers"] == null) {
                        // "All" becomes an empty filter. Any other entry is passed as the method
                        // name.
                        triggers = group.GetGroupTriggers(DropDownListMethods.SelectedValue == "All" ? "" : DropDownListMethods.SelectedValue);
                        Session["CurrentObjectTriggers"] = triggers;
                    // Если запросы в сессии есть
                    } else {
                        // The cached instance is reused, so paging, sorting and deletes all act on
                        // the same list kept in session.
                        triggers = (GroupTriggers)Session["CurrentObjectTriggers"];
                    }
                }
            }
		}

	    // Загружаем данные в сетку
	    private void SetGrid() {
		    #region SetGrid realization
		    // Загружаем данные в сетку
		    DataGridTriggers.DataSource = null;
		    DataGridTriggers.DataSource = triggers;
		    // Items must expose an ID property.
		    DataGridTriggers.DataKeyField = "ID";
		    DataGridTriggers.DataBind();
		    #endregion
	    }

	    private void DataGridTriggers_PageIndexChanged(object source, System.Web.UI.WebControls.DataGridPageChangedEventArgs e) {
		    #region DataGridTriggers_PageIndexChanged realization
            // Получаем логи
            SetTriggers(false);
            // Если логи есть
            if(triggers != null) {
			    // Меняем номер
			    DataGridTriggers.DataSource = null;
			    // The new page index must be set before DataBind, or the old page is rendered.
			    DataGridTriggers.CurrentPageIndex = e.NewPageIndex;
			    // Заполняем сетку
			    DataGridTriggers.DataSource = triggers;
			    DataGridTriggers.DataKeyField = "ID";
			    DataGridTriggers.DataBind();
            }
            #endregion
	    }

	    /// <summary>
	    /// Cells[0].Text holds the trigger key used by the GroupTriggers indexer and by Remove.
	    /// </summary>
	    private void DataGridTriggers_ItemCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e) {
		    #region DataGridTriggers_ItemCommand realization

            // Если редактируем
            if(e.CommandName == "Edit")  {
                // Получаем логи
                SetTriggers(false);
                // Если логи есть
                if(triggers != null) {
                    // Получаем лог
                    GroupTrigger trigger = triggers[e.Item.Cells[0].Text];
                    // Если есть
                    if(trigger != null) {
                        // Запоминаем номер страницы
                        Session["grouptriggers_pageindex"] = DataGridTriggers.CurrentPageIndex;
                        // Переходим на страницу редактирования
                        Response.Redirect("default.aspx?page=groupaddtrigger&id=" + trigger.ID + "&toback=" + Server.UrlEncode(Request.Url.ToString()));
                    }
                }
            }

            // Если удаляем
            if(e.CommandName == "Delete") {
                // Получаем логи
                SetTriggers(false);
                // Если логи есть
                if(triggers != null) {
                    // Removes the item from the list cached in session.
                    triggers.Remove(e.Item.Cells[0].Text);
                    // Если это единственный лог значит последний на странице
                    if((DataGridTriggers.CurrentPageIndex > 0) && (DataGridTriggers.CurrentPageIndex * DataGridTriggers.PageSize >= triggers.Count)) {
                        // Переходим на предыдущую страницу
                        DataGridTriggers.CurrentPageIndex = DataGridTriggers.CurrentPageIndex - 1;
                    }
	                SetGrid();
                }
            }
		    #endregion
	    }


	    private void DataGridTriggers_SortCommand(object source, System.Web.UI.WebControls.DataGridSortCommandEventArgs e) {
		    #region DataGridTriggers_SortCommand realization
		    // Получаем журнал
		    SetTriggers(false);
		    // Если логи есть
		    if(triggers != null) {
			    // Применяем сортировку
			    triggers.ApplySort(e.SortExpression);
		    }
		    // Загружаем данные в сетку
		    SetGrid();
		    #endregion
	    }

	    /// <summary>
	    /// Maps a numeric type code to its name: "2" gives "Subst". An unmatched code such as "5"
	    /// is returned unchanged. A null string converts to 0 and gives "Pre".
	    /// </summary>
	    public string ViewType(string stType) {
		    // Проходим по списку типов
		    foreach(DictionaryEntry item in GetTypesList()) {
			    if(Convert.ToInt32(item.Value) == Convert.ToInt32(stType))
				    return item.Key.ToString();
		    }
		    return stType;
	    }


	    /// <summary>
	    /// Codes: 0 Pre, 1 Post, 2 Subst.
	    /// </summary>
	    private ListDictionary GetTypesList()
	    {
		    ListDictionary list = new ListDictionary();
		    list.Add("Pre", 0);
		    list.Add("Subst", 2);
		    list.Add("Post", 1);
		    return list;
	    }

	    /// <summary>
	    /// Cuts to count characters and adds " ...": ("SendMessage", 4) gives "Send ...". Null
	    /// gives "", and a string no longer than count is returned as is.
	    /// </summary>
	    protected string ViewShort(string st, int count)
	    {
		    if(st == null)
			    return "";
		    if(st.Length > count)
			    return st.Substring(0, count) + " ...";
		    return st;
	    }

        private void LinkButtonAddTrigger_Click(object sender, System.EventArgs e) {
            // Read back on return by Page_Load so the same grid page is shown.
            Session["grouptriggers_pageindex"] = DataGridTriggers.CurrentPageIndex;
            // "&refresh=1" is added inside the encoded return URL, which already has a query
            // string, so the return reloads the list.
            Response.Redirect("default.aspx?page=groupaddtrigger&toback=" + Server.UrlEncode(Request.Url.ToString() + "&refresh=1"));
        }
	}
}
