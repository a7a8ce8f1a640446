/*
 * Builds the design-time preview for DateTimePicker: a static text box showing the stored date,
 * formatted short or long as Render does, followed by a button. The date string is parsed as
 * month/day/year with the same default rule, but here the "1/1/1" default shows an error message
 * instead of today's date.
 */
namespace DTPicker
{
    using System;
    using System.ComponentModel;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.Design;
 
    public class MyDesigner : ControlDesigner
     {
   
	public override bool AllowResize 
        {
                get { return true; }
        }
 
      public override string GetDesignTimeHtml() 
        {
         
		DateTimePicker cs= ((DateTimePicker)this.Component);
        string date=cs.SelectedDate;
		string format=cs.FormatType;
	     // This Calendar only holds the parsed date for formatting and is never rendered.
	     Calendar datestyle=new Calendar();

		 string delimStr = "/";
	        char [] delimiter = delimStr.ToCharArray();
		    string [] split = date.Split(delimiter);


	        int yr=1;
			int day=1;
			int monthv=1;

	        if(split.Length==3)
	        {
	        yr=Convert.ToInt32(split[2]);
	        day=Convert.ToInt32(split[1]);
	        monthv=Convert.ToInt32(split[0]);
	        }

	        if(yr>1||day>1||monthv>1)
	        {
			datestyle.SelectedDate=new DateTime(yr,monthv,day);
	        if(format=="SHORT")
	        date=datestyle.SelectedDate.ToShortDateString();
	        else
	         date=datestyle.SelectedDate.ToLongDateString();
	        }
	        else
	        {
	        date="The date given is in wrong format";

	        

	        }

		width=cs.Width.ToString();
		string code="<input  type=\"text\"  style=\"width:" + width + "\" value=\"" + date + "\"><button style='font-family:webdings;font-size:XX-Small;'>6</button>";
        return code;
	}
	private string width;
     }
}
