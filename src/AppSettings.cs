namespace Obsalin
{
	public class AppSettings
    {
        private string phoneFormat;

        private string filterPhoneInitial;

        private string username;

        private string password;

        private bool isSaveOnlyHasPhone;

        private int intervalListMin;

        private int intervalListMax;

        private int intervalNextPageMin;

        private int intervalNextPageMax;

        private int intervalDetailMin;

        private int intervalDetailMax;

        private string filterUrls;

		public string PhoneFormat
		{
			get
			{
				return this.phoneFormat;
			}
			set
			{
				this.phoneFormat = value;
			}
		}

		public string FilterPhoneInitial
		{
			get
			{
				return this.filterPhoneInitial;
			}
			set
			{
				this.filterPhoneInitial = value;
			}
		}

		public string Username
		{
			get
			{
				return this.username;
			}
			set
			{
				this.username = value;
			}
		}

		public string Password
		{
			get
			{
				return this.password;
			}
			set
			{
				this.password = value;
			}
		}

		public bool IsSaveOnlyHasPhone
		{
			get
			{
				return this.isSaveOnlyHasPhone;
			}
			set
			{
				this.isSaveOnlyHasPhone = value;
			}
		}

		public int IntervalListMin
		{
			get
			{
				return this.intervalListMin;
			}
			set
			{
				this.intervalListMin = value;
			}
		}

		public int IntervalListMax
		{
			get
			{
				return this.intervalListMax;
			}
			set
			{
				this.intervalListMax = value;
			}
		}

		public int IntervalNextPageMin
		{
			get
			{
				return this.intervalNextPageMin;
			}
			set
			{
				this.intervalNextPageMin = value;
			}
		}

		public int IntervalNextPageMax
		{
			get
			{
				return this.intervalNextPageMax;
			}
			set
			{
				this.intervalNextPageMax = value;
			}
		}

		public int IntervalDetailMin
		{
			get
			{
				return this.intervalDetailMin;
			}
			set
			{
				this.intervalDetailMin = value;
			}
		}

		public int IntervalDetailMax
		{
			get
			{
				return this.intervalDetailMax;
			}
			set
			{
				this.intervalDetailMax = value;
			}
		}

		public string FilterUrls
		{
			get
			{
				return this.filterUrls;
			}
			set
			{
				this.filterUrls = value;
			}
		}

		public AppSettings()
		{
			this.Username = "";
			this.Password = "";
			this.PhoneFormat = "";
			this.FilterPhoneInitial = "";
			this.IsSaveOnlyHasPhone = false;
			this.IntervalListMin = 1;
			this.IntervalListMax = 5;
			this.IntervalNextPageMin = 1;
			this.IntervalNextPageMax = 5;
			this.IntervalDetailMin = 1;
			this.IntervalDetailMax = 5;
			this.FilterUrls = "";
		}
	}
}
