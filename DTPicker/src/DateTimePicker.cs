/*
 * Renders a text box and a drop-down calendar as one server control, keeping the chosen date in
 * view state as a month/day/year string. CreateChildControls wires the calendar's events, and
 * during postback their handlers update that string and a per-request open flag. Render then
 * parses the string, fills the box, and writes both children with client script that shows and
 * hides the calendar. Element IDs and script function names are prefixed with UniqueID so that
 * several pickers can share a page.
 */
namespace DTPicker
{
	using System;
	using System.ComponentModel;
	using System.Security.Permissions;
	using System.Globalization;
	using System.Resources;
	using System.Web;
	using System.Web.UI;
	using System.Web.UI.Design;
	using System.Web.UI.HtmlControls;
	using System.Web.UI.WebControls;
 
	[	
		DefaultProperty("Text"),
		ToolboxData("<{0}:DateTimePicker runat=server></{0}:DateTimePicker>"),
		Designer(typeof(MyDesigner))
	]

	public class DateTimePicker : WebControl,INamingContainer
 	{
		/// <summary>
		/// True while the calendar should stay open after this postback; it starts false in each
		/// new instance, and only month navigation sets it.
		/// </summary>
		private bool visibility;
        TextBox dArea = new TextBox();
		System.Web.UI.WebControls.Calendar cal = new System.Web.UI.WebControls.Calendar();

 		public DateTimePicker():base()
		{
   			visibility=false;
      		// "1/1/1" means no date yet: Render sees every part equal to 1 and falls back to
      		// today's date, so a real January 1 of year 1 cannot be told apart from it.
      		SelectedDate="1/1/1";
    		FormatType="SHORT";
		}

		public string SelectedDate   
		{
           get 
           {
			string _selecteddate=(string)ViewState["selecteddate"];
		   return(_selecteddate);
           }

           set
           {
		   ViewState["selecteddate"]=value;
		   }
		}

		public string FormatType   
		{
           get 
           {
			string _format=(string)ViewState["format"];
		   return(_format);
           }

           set
           {
		   // Stored upper-cased so Render's comparison with "SHORT" ignores case; any other value
		   // gives the long date format, and a null value throws here.
		   ViewState["format"]=value.ToUpper();
		   
		   }
		}

		protected void month_changed(Object sender, MonthChangedEventArgs e)
		{
		// Keeps the calendar open after a month-navigation postback so the user can go on picking
		// a day.
		visibility=true;
		}

		protected void date_changed(Object sender, EventArgs e)
		{
		visibility=false;
        // Stored as month/day/year whatever the culture, as Render parses it back by splitting on "/".
        SelectedDate=cal.SelectedDate.ToString("M/d/yyyy",CultureInfo.InvariantCulture);
		}
		
		/// <summary>
		/// The handlers are attached and the children added here so that they take part in postback
		/// and view state; Render writes both children itself.
		/// </summary>
		protected override void CreateChildControls()
	    {
		      cal.VisibleMonthChanged += new MonthChangedEventHandler(month_changed);
		      cal.SelectionChanged += new EventHandler(date_changed);
		      Controls.Add(dArea);
		      Controls.Add(cal);
	      base.CreateChildControls();
	     }

			// Render this control to the output parameter specified.
			protected override void Render(HtmlTextWriter output)
			{
		    if(Visible)
			{


			dArea.Width=Width;
          	// This fixed 20px is also added to the style's TOP further down, to place the calendar
          	// just under the box.
          	dArea.Height=new Unit("20px");
			cal.BackColor=System.Drawing.Color.White;
			cal.BorderColor=System.Drawing.Color.Red;
			cal.BorderStyle=BorderStyle.Solid;
			cal.BorderWidth=new Unit("4px");
			cal.DayHeaderStyle.BackColor=System.Drawing.Color.White;
			cal.DayHeaderStyle.BorderColor=System.Drawing.Color.Blue;
			cal.DayHeaderStyle.ForeColor=System.Drawing.Color.BlueViolet;
  			cal.DayNameFormat=DayNameFormat.Short;
     		cal.Font.Size=FontUnit.Smaller;
   			cal.ForeColor=System.Drawing.Color.Black;
            cal.Height=new Unit("169px");
            cal.NextPrevFormat=NextPrevFormat.CustomText;
			cal.NextMonthText="&gt;";
			cal.PrevMonthText="&lt;";

			cal.NextPrevStyle.BackColor=System.Drawing.Color.Silver;
            cal.NextPrevStyle.ForeColor=System.Drawing.Color.Black;
		    cal.NextPrevStyle.HorizontalAlign=HorizontalAlign.Center;
			cal.NextPrevStyle.VerticalAlign=VerticalAlign.Middle;
		    cal.OtherMonthDayStyle.ForeColor=System.Drawing.Color.Silver;
            cal.SelectedDayStyle.BackColor=System.Drawing.Color.Black;
			cal.SelectedDayStyle.BorderColor=System.Drawing.Color.Red;
			cal.SelectedDayStyle.BorderStyle=BorderStyle.Solid;
			cal.SelectedDayStyle.BorderWidth=new Unit("4px");
			cal.SelectedDayStyle.ForeColor=System.Drawing.Color.White;
			cal.Width=new Unit("189px");
			cal.TitleStyle.BackColor=System.Drawing.Color.Navy;
			cal.TitleStyle.ForeColor=System.Drawing.Color.White;
			cal.TitleStyle.Font.Size=FontUnit.XSmall;
   			cal.TitleStyle.Font.Bold=true;
            cal.TodayDayStyle.BackColor=System.Drawing.Color.White;
			cal.TodayDayStyle.BorderColor=System.Drawing.Color.Red;
			cal.TodayDayStyle.BorderStyle=BorderStyle.Solid;
			cal.TodayDayStyle.BorderWidth=new Unit("4px");
			cal.TodayDayStyle.ForeColor=System.Drawing.Color.Black;

	       



		string delimStr = "/";
        char [] delimiter = delimStr.ToCharArray();
	    // Parts are read as month, day, year, matching what date_changed stores; "3/15/2024" gives
	    // monthv 3, day 15 and yr 2024, and a non-numeric part makes Convert.ToInt32 throw.
	    string [] split = SelectedDate.Split(delimiter);
        int yr=1;
		int day=1;
		int monthv=1;

        if(split.Length==3)
        {
        yr=Convert.ToInt32(split[2]);
        day=Convert.ToInt32(split[1]);
        monthv=Convert.ToInt32(split[0]);
        }

        // Any part above 1 means a real date is stored; "1/1/1", or a string that does not split
        // into three parts, leaves all three at 1 and takes the else branch.
        if(yr>1||day>1||monthv>1)
        {
		// TodaysDate is moved to the selected date only while the calendar is closed; after month
		// navigation it is left as it was.
		if(visibility==false)
        cal.TodaysDate=new DateTime(yr,monthv,day);

        cal.SelectedDate=new DateTime(yr,monthv,day);
        if(FormatType=="SHORT")
        dArea.Text=cal.SelectedDate.ToShortDateString();
        else
         dArea.Text=cal.SelectedDate.ToLongDateString();
        }
        else
        {
        // The default is replaced with today's date and saved, so later requests take the first
        // branch.
        cal.SelectedDate=cal.TodaysDate;
		SelectedDate=cal.SelectedDate.ToString("M/d/yyyy",CultureInfo.InvariantCulture);

        if(FormatType=="SHORT")
        dArea.Text=cal.TodaysDate.ToShortDateString();
        else
        dArea.Text=cal.TodaysDate.ToLongDateString();
        }
        string mainname=UniqueID;
		string mainid="main" + mainname;
   		string btnid=mainname + "btn";
		string tagid=mainname + "td";
		string hide;
        string _textboxid=mainname +"_a1";
        string setfocusonload = mainname +"setfocusonload()";
		string setfocusonclick = mainname+"setfocusonclick()";
		string hidecal = mainname +"hideCal()";
		string showcal = mainname+"showCal()";
		string donothing = mainname+"donothing()";
		string getover= mainname+"getover()";
		string getout= mainname+"getout()";

		// The hidden iframe's onload runs setfocusonload once the page loads, reopening the
		// calendar when the flag input holds 1.
		output.WriteLine("<IFRAME  height='0px' width='0px' onload='" + setfocusonload + "'STYLE='visibility:hidden'>");
		output.WriteLine("</IFRAME>");


		// The hidden input carries the open flag to the client script: 0 with the calendar table
		// hidden, 1 with it displayed after month navigation.
		if(visibility==false)
		{
		output.WriteLine("<INPUT ID=\"" + _textboxid  + "\" type='text'  VALUE=\"0\" STYLE=\"visibility:hidden\">");
        hide="none";
        }
        else
		{
        output.WriteLine("<INPUT ID=\"" + _textboxid + "\" VALUE=\"1\" STYLE=\"visibility:hidden\">");
	    hide="";
		}



		output.WriteLine("<script>");
		// This variable has no prefix, so all pickers on a page share it; it records whether the
		// pointer is over a button.
		output.WriteLine("over=0;");
		output.WriteLine("function " + setfocusonload);
		output.WriteLine("{");
		output.WriteLine("if(document.all('" + _textboxid + "').value==1)");
		output.WriteLine("{");
		output.WriteLine("document.all('" + tagid + "').focus()");
		output.WriteLine("document.all('" + mainid + "').style.zIndex=120;");
		output.WriteLine("}");
		output.WriteLine("}");

		output.WriteLine("function " + setfocusonclick);
		output.WriteLine("{");
		// The inner table's ID is mainname itself. When that table is hidden, focusing the cell
		// fires its onfocus, which shows the calendar, and the flag is then set to 1.
		output.WriteLine("if(" + mainname + ".style.display=='none')");
		output.WriteLine("{");
		output.WriteLine("document.all('" + tagid + "').focus()");
		output.WriteLine("document.all('" + mainid + "').style.zIndex=120;");
		output.WriteLine("document.all('" + _textboxid + "').value=1;");
		output.WriteLine("}");
		output.WriteLine("}");

//This is for when textbox focus so that onclick-onblur doesnot interfere
		output.WriteLine("function " + hidecal);
		output.WriteLine("{");
		output.WriteLine("document.all('" + tagid + "').childNodes(0).style.display='none';");
		// If the blur came from clicking the button, that click would reopen the calendar;
		// swapping the button's onclick to donothing swallows it once, and donothing restores
		// setfocusonclick for the next click.
		output.WriteLine("if (over==1)");
		output.WriteLine("document.all('" + btnid + "').onclick=" + mainname +"donothing;");
		output.WriteLine("}");
		output.WriteLine("function " + showcal);
		output.WriteLine("{");
		output.WriteLine("document.all('" + tagid + "').childNodes(0).style.display='';");
		output.WriteLine("}");
		output.WriteLine("function " + donothing);
		output.WriteLine("{");
		output.WriteLine("document.all('" + btnid + "').onclick=" + mainname + "setfocusonclick;");
		output.WriteLine("}");
		output.WriteLine("function " + getover);
		output.WriteLine("{");
		output.WriteLine("over=1;");
		output.WriteLine("}");
		output.WriteLine("function " + getout);
		output.WriteLine("{");
		output.WriteLine("over=0;");
		output.WriteLine("}");
		output.WriteLine("</script>");
   //******TABLE STARTING

        output.Write("<table  cellspacing=\"0\" cellpadding=\"0\" style=\"" + Attributes["style"] + "\">");

		output.Write("<tr>");

		output.Write("<td>");
  		this.dArea.RenderControl(output);

		// Hovering sets over, which hidecal reads to tell a blur caused by a button click from any
		// other blur.
		output.Write("<button  id='" + btnid + "' style='POSITION:absolute;height:22px;font-family:webdings;font-size:XX-Small;' onclick=\"" + setfocusonclick + "\" onmouseover=" + getover + " onmouseout=" + getout + ">");
		output.Write("6");
		output.WriteLine("</button>");
		output.Write("</td>");

 		output.Write("</tr>");

		output.WriteLine("</table>");

	    //******TABLE ENDING
		//**********************START MAIN SPAN
		string getstyle = Attributes["style"] ?? "";
		string delim=";";
		char [] delimit=delim.ToCharArray();
		string [] splitted=getstyle.Split(delimit);
		for(int i=0;i<splitted.GetLength(0);i++)
		{
		// A TOP entry gets the text box height added so that the calendar span sits under the box:
		// "POSITION:absolute;TOP:100px" becomes "POSITION:absolute;TOP:120px;". The match is
		// case-sensitive, and the value must contain a colon and "px", or the split or Remove
		// throws.
		if(splitted[i].IndexOf("TOP")!=-1)
		{
		string delimstring = ":";
		char[] colon=delimstring.ToCharArray();
		string [] topsplitted =splitted[i].Split(colon);
		topsplitted[1]=topsplitted[1].Remove(topsplitted[1].IndexOf("px"),2);
		int firstvalue=Convert.ToInt32(topsplitted[1]);
		int textboxheight=Convert.ToInt32(dArea.Height.Value);
		int secondvalue=firstvalue + textboxheight;
		splitted[i]=topsplitted[0] + ":" + secondvalue.ToString() + "px";
		}
		}
		getstyle="";
		for(int i=0;i<splitted.GetLength(0);i++)
		{
		getstyle=getstyle + splitted[i] + ";";
		}
		
		output.Write("<SPAN ID=\"" + mainid + "\"style=\"" + getstyle + "\">");
    	output.Write("<table>");
		output.Write("<tr>");

		// Focus and blur on this cell show and hide the calendar; setfocusonclick and
		// setfocusonload open it by focusing the cell.
		output.Write("<td  id=\"" + tagid + "\" onblur=\"" + hidecal + "\"onfocus=\"" + showcal + "\">");

		// hide is "none" or empty, so the calendar starts hidden unless month navigation set
		// visibility.
		output.Write("<table ID=\"" + mainname + "\" style=DISPLAY:" + hide + " >");
		output.Write("<tr>");
		output.Write("<td>");
		this.cal.RenderControl(output);
		output.Write("</td>");

		output.Write("</tr>");
		output.Write("</table>");
		output.Write("</td>");

		output.Write("</tr>");
		output.Write("</table>");
  		output.WriteLine("</SPAN>");





			//*********************END MAIN SPAN

			}
               		 
}
}
}
