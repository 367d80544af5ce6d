/*
 * Builds absolute addresses for the server by prefixing Current.BaseURL to fixed paths. BaseURL is
 * read on every access, so a change to it shows up in the next URL built.
 */
using System;

namespace MELLANIA.KaBaoWin
{
	public static class URL
	{
		public static string Login
		{
			get
			{
				return Current.BaseURL + "/Home/login/";
			}
		}

		public static string APILogin
		{
			get
			{
				return Current.BaseURL + "/api/login/";
			}
		}

		public static string APIReg
		{
			get
			{
				return Current.BaseURL + "/api/reg/";
			}
		}

		public static string LoginOK
		{
			get
			{
				return Current.BaseURL + "/api/loginok/";
			}
		}

		public static string MarkPlan
		{
			get
			{
				return Current.BaseURL + "/Home/markplan/";
			}
		}

		public static string APIMarkPlan
		{
			get
			{
				return Current.BaseURL + "/api/markplan/";
			}
		}

		public static string DownWinApp
		{
			get
			{
				return Current.BaseURL + "/app/win/";
			}
		}

		public static string MarkURL(string appurl)
		{
			return Current.BaseURL + appurl;
		}

		/// <summary>
		/// Appends the current time as the "r" query value, so URLs built at different moments
		/// differ for the same codeid.
		/// </summary>
		public static string GetRndCodeURL(string codeid)
		{
			return URL.MarkURL("/Sys/RndCode/" + codeid + "?r=" + DateTime.Now.ToString("yyyyMMddhhssmmssfff"));
		}
	}
}
