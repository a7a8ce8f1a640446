namespace CydaRel
{
	/// <summary>
	/// A session as kept in the ASP.NET cache under its session ID.
	/// </summary>
	public class UserSessionCache
	{
		public string GroupName;
		public string UserName;
		public string SessionPassword;
		public string Lang;
		public bool UseEncryption;
		public bool UseAnonymous;

		public UserSessionCache(string GroupName, string UserName, string UserID, string SessionPassword, string Lang, bool UseEncryption, bool UseAnonymous)
		{
			this.GroupName = GroupName;
			this.UserName = UserName;
			this.SessionPassword = SessionPassword;
			this.Lang = Lang;
			this.UseEncryption = UseEncryption;
			this.UseAnonymous = UseAnonymous;
		}

		public UserSessionCache Copy()
		{
			return (UserSessionCache)this.MemberwiseClone();
		}
	}
}
