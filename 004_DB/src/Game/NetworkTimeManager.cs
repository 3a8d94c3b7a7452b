/*
 * Static side of network time, with a shared server time and stopwatch. GetRespCallback finishes
 * an HTTP response whose async state is a RequestHandler and reads its first block into that
 * handler's buffer.
 */
using System.Net;
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;
using System.Threading;
using Ixtarex.Util;

namespace Game
{
	public partial class NetworkTimeManager
	{
		private const string m_ntpServer = "time01.timehost.example";

		private static Stopwatch m_stopWatch;

		private static DateTime m_serverDateTime;

		private const int BUFFER_SIZE = 1024;

		private static ManualResetEvent getEveRequestDone;

		private static readonly string s_requestUrl;

		private static string EveClientID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return Config.EveClientId;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void UpdateTimeFromEve()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void GetRespCallback(IAsyncResult asynchronousResult)
		{
			// The cast throws if the request was begun with a different state object.
			RequestHandler reqHandler = (RequestHandler)asynchronousResult.AsyncState;
			HttpWebResponse httpWebResponse = (HttpWebResponse)reqHandler.webRequest.EndGetResponse(asynchronousResult);
			Stream responseStream = httpWebResponse.GetResponseStream();
			reqHandler.responseData = new byte[BUFFER_SIZE];
			reqHandler.responseString = "";
			// This read blocks the callback's thread until data arrives and fills at most 1024
			// bytes.
			responseStream.Read(reqHandler.responseData, 0, BUFFER_SIZE);
		}
	}
}
