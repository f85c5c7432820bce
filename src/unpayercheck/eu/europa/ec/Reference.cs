using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Web.Services;
using System.Xml.Serialization;
using System.ComponentModel;

namespace unpayercheck.eu.europa.ec
{
	[DebuggerStepThrough]
	[GeneratedCode("System.Web.Services", "4.8.4084.0")]
	public class checkVatApproxCompletedEventArgs : AsyncCompletedEventArgs
	{
		private object[] results;

		internal checkVatApproxCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
			: base(exception, cancelled, userState)
		{
			this.results = results;
		}

		public DateTime Result
		{
			get
			{
				RaiseExceptionIfNecessary();
				return (DateTime)results[0];
			}
		}

		public string countryCode
		{
			get
			{
				RaiseExceptionIfNecessary();
				return (string)results[1];
			}
		}

		public string vatNumber
		{
			get
			{
				RaiseExceptionIfNecessary();
				return (string)results[2];
			}
		}

		public string traderName
		{
			get
			{
				RaiseExceptionIfNecessary();
				return (string)results[3];
			}
		}

		public string traderCompanyType
		{
			get
			{
				RaiseExceptionIfNecessary();
				return (string)results[4];
			}
		}

		public string traderStreet
		{
			get
			{
				RaiseExceptionIfNecessary();
				return (string)results[5];
			}
		}

		public string traderPostcode
		{
			get
			{
				RaiseExceptionIfNecessary();
				return (string)results[6];
			}
		}

		public string traderCity
		{
			get
			{
				RaiseExceptionIfNecessary();
				return (string)results[7];
			}
		}

		public bool valid
		{
			get
			{
				RaiseExceptionIfNecessary();
				return (bool)results[8];
			}
		}

		public string traderAddress
		{
			get
			{
				RaiseExceptionIfNecessary();
				return (string)results[9];
			}
		}

		public matchCode traderNameMatch
		{
			get
			{
				RaiseExceptionIfNecessary();
				return (matchCode)results[10];
			}
		}

		public bool traderNameMatchSpecified
		{
			get
			{
				RaiseExceptionIfNecessary();
				return (bool)results[11];
			}
		}

		public matchCode traderCompanyTypeMatch
		{
			get
			{
				RaiseExceptionIfNecessary();
				return (matchCode)results[12];
			}
		}

		public bool traderCompanyTypeMatchSpecified
		{
			get
			{
				RaiseExceptionIfNecessary();
				return (bool)results[13];
			}
		}

		public matchCode traderStreetMatch
		{
			get
			{
				RaiseExceptionIfNecessary();
				return (matchCode)results[14];
			}
		}

		public bool traderStreetMatchSpecified
		{
			get
			{
				RaiseExceptionIfNecessary();
				return (bool)results[15];
			}
		}

		public matchCode traderPostcodeMatch
		{
			get
			{
				RaiseExceptionIfNecessary();
				return (matchCode)results[16];
			}
		}

		public bool traderPostcodeMatchSpecified
		{
			get
			{
				RaiseExceptionIfNecessary();
				return (bool)results[17];
			}
		}

		public matchCode traderCityMatch
		{
			get
			{
				RaiseExceptionIfNecessary();
				return (matchCode)results[18];
			}
		}

		public bool traderCityMatchSpecified
		{
			get
			{
				RaiseExceptionIfNecessary();
				return (bool)results[19];
			}
		}

		public string requestIdentifier
		{
			get
			{
				RaiseExceptionIfNecessary();
				return (string)results[20];
			}
		}
	}

	[DebuggerStepThrough]
	[GeneratedCode("System.Web.Services", "4.8.4084.0")]
	public class checkVatCompletedEventArgs : AsyncCompletedEventArgs
	{
		private object[] results;

		internal checkVatCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
			: base(exception, cancelled, userState)
		{
			this.results = results;
		}

		public DateTime Result
		{
			get
			{
				RaiseExceptionIfNecessary();
				return (DateTime)results[0];
			}
		}

		public string countryCode
		{
			get
			{
				RaiseExceptionIfNecessary();
				return (string)results[1];
			}
		}

		public string vatNumber
		{
			get
			{
				RaiseExceptionIfNecessary();
				return (string)results[2];
			}
		}

		public bool valid
		{
			get
			{
				RaiseExceptionIfNecessary();
				return (bool)results[3];
			}
		}

		public string name
		{
			get
			{
				RaiseExceptionIfNecessary();
				return (string)results[4];
			}
		}

		public string address
		{
			get
			{
				RaiseExceptionIfNecessary();
				return (string)results[5];
			}
		}
	}

	[GeneratedCode("System.Xml", "4.8.4084.0")]
	[Serializable]
	[XmlType(Namespace = "urn:ec.europa.eu:taxud:vies:services:checkVat:types")]
	public enum matchCode
	{
	}
}
