/*
 * Turns text dropped onto a display into symbols. Each dropped line names a tag.
 * ParseStringAndCreateSymbol either adds the tags to a trend or X-Y plot found under the drop
 * point, or creates new symbols of the requested type there. DroppedOnTrend finds that target by
 * walking the display's symbols from last to first, using CheckDrop to descend into composites and
 * CheckInside to test bounds. IsValidString filters each line's first field. The caller gets a
 * success flag plus a DropInfo code that holds the last warning or error set. Most COM failures
 * are caught per tag, so one bad tag does not stop the rest.
 */
using System;
using OSIsoft.AF;
using OSIsoft.AF.PI;

namespace OSIsoft.PB.Utilities
{
	public class DragDrop
	{
		/// <summary>
		/// WARNING1, ERROR1 and ERROR3 are aliases that share values with the named members, so
		/// they compare equal to them.
		/// </summary>
		public enum DropInfo
		{
			NONE = 0,
			BAR_CONVERTED = 1,
			ERROR_CREATING_SYMBOLS = 2,
			ERROR_ADDING_TRACE = 3,
			WARNING1 = BAR_CONVERTED,
			ERROR1 = ERROR_CREATING_SYMBOLS,
			ERROR3 = ERROR_ADDING_TRACE
		}

		//For PDP values, we tokenize the input using 'tab' delimiter.
		public static char[] DELIM = new char[] { ';', '\t' };
		/// <summary>
		/// ParseTagList splits on one of these alone, trying semicolon before tab.
		/// </summary>
		public static char[] DELIM_SEMI = new char[] { ';' };

        public static char[] DELIM_TAB = new char[] { '\t' };

		/// <summary>
		/// Returns true when at least one valid tag led to a trace, a plot tag or a new symbol.
		/// iLocation receives GetOrigin's number for the first line, or -1. The drop point uses the
		/// same axes as CheckInside, where y grows upward.
		/// </summary>
		public static bool ParseStringAndCreateSymbol(PISDK.PISDK aSDK, PBObjLib.Display pbDisplay, PBObjLib.pbSYMBOLTYPE pbType, ref string dropStr, int xPos, int yPos, out int iLocation, out DragDrop.DropInfo dropInfo)
		{
			bool bResult = false;
			iLocation = -1;
			dropInfo = DropInfo.NONE;

			try
			{
				// A null dropStr throws here, and the catch at the end turns that into a false
				// result.
				if (dropStr.Trim().Length < 1)
				{
					return false;
				}

				// Splits on each newline character separately, so CRLF line ends leave no empty
				// entries.
				string[] parsedStr = dropStr.Split(Environment.NewLine.ToCharArray(), System.StringSplitOptions.RemoveEmptyEntries);
				if (parsedStr.Length < 1 || pbDisplay == null)
				{
					return false;
				}

				// For example, "tag\tdesc\t5" gives iLocation 5, and the lines are kept as they
				// are. A single line without that form is instead treated as a semicolon- or
				// tab-separated tag list.
				iLocation = GetOrigin(parsedStr[0]);
				if (iLocation < 0 && parsedStr.Length == 1)
				{
					parsedStr = ParseTagList(ref parsedStr[0]);
				}

				if (parsedStr.Length < 1)
				{
					return false;
				}

				PBObjLib.Symbol pbSym = null;
				// Tags dropped over an existing trend or X-Y plot go onto that symbol instead of
				// creating new ones.
				DroppedOnTrend(pbDisplay, xPos, yPos, out pbSym);

				if (pbSym != null)
				{	// if pbSym not null, it means, we are droping tags on trend, So you have to add trace
					PBSymLib.Trend pbTrend = null;
					XYPlot.XYPlot xyPlot = null;
					XYPlot.XYDefinition xyDef = null;

					// Type 29 is handled as an X-Y plot and type 10 as a trend, the same two types
					// CheckDrop accepts.
					if (pbSym.Type == 29)
					{
						xyPlot = pbSym as XYPlot.XYPlot;
						if (xyPlot != null)
						{
							xyDef = ((XYPlot.IDualXYPlot)xyPlot).GetDefinition();
						}
					}
					else if (pbSym.Type == 10)
					{
						pbTrend = pbSym as PBSymLib.Trend;
					}

					for (int i = 0; i < parsedStr.Length; i++)
					{
						// Only the first field of each line, before any semicolon or tab, is used
						// as the tag name.
						string[] parsedStrInner = parsedStr[i].Split(DELIM, System.StringSplitOptions.RemoveEmptyEntries);
						if (IsValidString(ref parsedStrInner))
						{
							// bResult is set before the add, so a tag that the symbol rejects
							// still counts as success.
							bResult = true;
							try
							{
								// For the X-Y plot, the second argument is true only when the
								// definition holds no tags yet.
								if (xyDef != null)
								{
									((XYPlot.IDualXYDefinition)xyDef).Tags.Add(parsedStrInner[0], (((XYPlot.IDualXYDefinition)xyDef).Tags.Count > 0) ? false : true);
								}
								else if (pbTrend != null)
								{
									((PBSymLib.IDualTrend)pbTrend).AddTrace(parsedStrInner[0]);
								}
							}
							catch (System.Runtime.InteropServices.COMException comEx)
							{
								// -2147213177 is to handle the Cross-Platform Duplicate Tag Sets DE
								if (comEx.ErrorCode != -2147213177)
								{
									// Other COM errors set the code, but the loop goes on with the
									// next tag.
									dropInfo = DropInfo.ERROR_ADDING_TRACE;
								}
							}

						}
					}

					// Tag edits on the definition take effect only once it is written back with
					// SetDefinition.
					if (xyDef != null)
					{
						try
						{
							((XYPlot.IDualXYPlot)xyPlot).SetDefinition(xyDef);
						}
						catch (System.Runtime.InteropServices.COMException)
						{
						}
					}
				}
				else
				{	// we are droping tags not on trend, so create new symbols. I need PBObjlib Symbols now
					PBObjLib.Symbols oSymbols = pbDisplay.Symbols;

					switch (pbType)
					{
						case PBObjLib.pbSYMBOLTYPE.pbSymbolValue:
							for (int i = 0; i < parsedStr.Length; i++)
							{
								string[] parsedStrInner = parsedStr[i].Split(DELIM, System.StringSplitOptions.RemoveEmptyEntries);
								if (IsValidString(ref parsedStrInner))
								{
									PBSymLib.Value pbValue = ((PBObjLib.IDualSymbols)oSymbols).Add(pbType, "") as PBSymLib.Value;
									if (pbValue != null)
									{
										((PBSymLib.IDualValue)pbValue).Top = yPos;
										((PBSymLib.IDualValue)pbValue).Left = xPos;
										// Each new value symbol moves the next drop point by half
										// its height, down and to the right. For example, with
										// height 200, the point moves from (100, 500) to (200,
										// 400).
										yPos -= (((PBSymLib.IDualValue)pbValue).Height / 2);
										xPos += (((PBSymLib.IDualValue)pbValue).Height / 2);
										bResult = true;

										// A tag name the symbol refuses leaves an empty value
										// symbol in place and is not reported.
										try
										{
											((PBSymLib.IDualValue)pbValue).SetTagName(parsedStrInner[0]);
										}
										catch (System.Runtime.InteropServices.COMException)
										{
										}
									}
									else
									{
										dropInfo = DropInfo.ERROR_CREATING_SYMBOLS;
									}
								}
							}
							break;

						case PBObjLib.pbSYMBOLTYPE.pbSymbolTrend:
							// One trend is created for the first valid tag, and every later tag
							// becomes a trace on it.
							PBSymLib.Trend pbTrend = null;
							for (int i = 0; i < parsedStr.Length; i++)
							{
								try
								{
									string[] parsedStrInner = parsedStr[i].Split(DELIM, System.StringSplitOptions.RemoveEmptyEntries);
									if (!IsValidString(ref parsedStrInner))
									{
										continue;
									}

									// bResult doubles as the "trend created" flag. If Add returns
									// null, the next valid line tries to create the trend again.
									if (!bResult)
									{
										pbTrend = ((PBObjLib.IDualSymbols)oSymbols).Add(pbType, "") as PBSymLib.Trend;
										if (pbTrend != null)
										{
											((PBSymLib.IDualTrend)pbTrend).Top = yPos;
											((PBSymLib.IDualTrend)pbTrend).Left = xPos;
											bResult = true;
										}
									}

									if (pbTrend != null)
									{
										try
										{
											((PBSymLib.IDualTrend)pbTrend).AddTrace(parsedStrInner[0]);
										}
										catch (System.Runtime.InteropServices.COMException)
										{
										}
									}
									else
									{
										dropInfo = DropInfo.ERROR_CREATING_SYMBOLS;
									}
								}
								catch (Exception)
								{
									dropInfo = DropInfo.ERROR_ADDING_TRACE;
								}
							}
							break;

						case PBObjLib.pbSYMBOLTYPE.pbSymbolBar:
							for (int i = 0; i < parsedStr.Length; i++)
							{
								string[] parsedStrInner = parsedStr[i].Split(DELIM, System.StringSplitOptions.RemoveEmptyEntries);
								if (IsValidString(ref parsedStrInner))
								{
									bool isConverted = false;

									// special conversion of a bar symbol to either PIPoint or AFSServer attribute
									if (aSDK != null)
									{
										try
										{
											string serverName;
											string objectName;

											// A name of the form \\server\...\tag is split into
											// the server and the last path segment; for example,
											// \\srv1\sinusoid gives server srv1 and point
											// sinusoid. A name such as \\srv1 with no further
											// backslash throws, which is caught and falls back to
											// a bar. Other names use the default server.
											if (parsedStrInner[0].Length > 2 && "\\\\" == parsedStrInner[0].Substring(0, 2))
											{
												serverName = parsedStrInner[0].Substring(2, parsedStrInner[0].IndexOf('\\', 2) - 2);
												objectName = parsedStrInner[0].Substring(parsedStrInner[0].LastIndexOf('\\') + 1);
											}
											else
											{
												serverName = aSDK.Servers.DefaultServer.Name;
												objectName = parsedStrInner[0];
											}

											PISDK.Server oPISDKServer = aSDK.Servers[serverName];
											if (oPISDKServer != null)
											{
												if (!oPISDKServer.Connected)
												{
													try
													{
														PBObjLib.Application pbApp = pbDisplay.Application;
														// Tries a login when the server is not connected.
														// Failures are ignored, and the Connected check
														// below decides what happens next.
														SDK.DefaultLogin(ref pbApp, ref oPISDKServer);
														Interop.ReleaseCOM(pbApp);
													}
													catch (Exception)
													{
													}
												}
												if (oPISDKServer.Connected)
												{
													PISDK.PIPoint oPoint = null;
													try
													{
														oPoint = oPISDKServer.PIPoints[objectName];
													}
													catch (System.Runtime.InteropServices.COMException)
													{
													}
													if (oPoint != null)
													{
														PISDK.PointAttribute pointType = oPoint.PointAttributes["pointtype"];
														if (pointType != null)
														{
															PISDK.PointTypeConstants typeConst = (PISDK.PointTypeConstants)((short)pointType.Value);
															// String and timestamp points get a value symbol
															// instead of a bar, and dropInfo reports
															// BAR_CONVERTED.
															if (typeConst == PISDK.PointTypeConstants.pttypString || typeConst == PISDK.PointTypeConstants.pttypTimestamp)
															{
																PBSymLib.Value pbValue = ((PBObjLib.IDualSymbols)oSymbols).Add(PBObjLib.pbSYMBOLTYPE.pbSymbolValue, "") as PBSymLib.Value;
																if (pbValue != null)
																{
																	((PBSymLib.IDualValue)pbValue).Top = yPos;
																	((PBSymLib.IDualValue)pbValue).Left = xPos;
																	yPos -= (((PBSymLib.IDualValue)pbValue).Height / 2);
																	xPos += (((PBSymLib.IDualValue)pbValue).Height / 2);
																	bResult = true;

																	try
																	{
																		((PBSymLib.IDualValue)pbValue).SetTagName(parsedStrInner[0]);
																	}
																	catch (System.Runtime.InteropServices.COMException)
																	{
																	}

																	dropInfo = DropInfo.BAR_CONVERTED;
																}
																else
																{
																	dropInfo = DropInfo.ERROR_CREATING_SYMBOLS;
																}

																// Set even when creating the value symbol failed, so
																// no bar is made for this tag.
																isConverted = true;
															}
														}
													}
												}
											}
										}
										catch (Exception)
										{
										}
									}

									// A numeric point, an unknown point or any failure in the
									// conversion falls back to a bar.
									if (!isConverted)
									{
										PBSymLib.Bar pbBar = ((PBObjLib.IDualSymbols)oSymbols).Add(pbType, "") as PBSymLib.Bar;
										if (pbBar != null)
										{
											((PBSymLib.IDualBar)pbBar).Top = yPos;
											((PBSymLib.IDualBar)pbBar).Left = xPos;
											((PBSymLib.IDualBar)pbBar).Height /= 4;
											((PBSymLib.IDualBar)pbBar).Width /= 4;
											// Height and Width were just quartered, so the offset
											// is a sixteenth of the default size. For example, a
											// default width of 400 becomes 100 and moves xPos by
											// 25.
											yPos -= (((PBSymLib.IDualBar)pbBar).Height / 4);
											xPos += (((PBSymLib.IDualBar)pbBar).Width / 4);
											bResult = true;

											try
											{
												((PBSymLib.IDualBar)pbBar).SetTagName(parsedStrInner[0]);
											}
											catch (System.Runtime.InteropServices.COMException)
											{
											}
										}
										else
										{
											dropInfo = DropInfo.ERROR_CREATING_SYMBOLS;
										}
									}
								}
							}
							break;

						case PBObjLib.pbSYMBOLTYPE.pbSymbolXYPlot:
							XYPlot.XYPlot oXYPlot = null;
							XYPlot.XYDefinition oXYDef = null;
							for (int i = 0; i < parsedStr.Length; i++)
							{
								try
								{
									string[] parsedStrInner = parsedStr[i].Split(DELIM, System.StringSplitOptions.RemoveEmptyEntries);
									if (!IsValidString(ref parsedStrInner))
									{
										continue;
									}

									// As with trends, a failed Add sets ERROR_CREATING_SYMBOLS and
									// leaves bResult false, so the next valid line retries.
									if (!bResult)
									{
										oXYPlot = ((PBObjLib.IDualSymbols)oSymbols).Add(pbType, "") as XYPlot.XYPlot;
										if (oXYPlot != null)
										{
											((XYPlot.IDualXYPlot)oXYPlot).Top = yPos;
											((XYPlot.IDualXYPlot)oXYPlot).Left = xPos;
											oXYDef = ((XYPlot.IDualXYPlot)oXYPlot).GetDefinition();
											bResult = true;
										}
										else
										{
											dropInfo = DropInfo.ERROR_CREATING_SYMBOLS;
										}
									}

									if (oXYDef != null)
									{
										((XYPlot.IDualXYDefinition)oXYDef).Tags.Add(parsedStrInner[0], (i != 0) ? false : true);
									}
								}
								catch (Exception)
								{
								}
							}
							if (oXYPlot != null && oXYDef != null)
							{
								try
								{
									((XYPlot.IDualXYPlot)oXYPlot).SetDefinition(oXYDef);
								}
								catch (System.Runtime.InteropServices.COMException)
								{
								}
							}
							break;

						default:
							break;
					}
				}

				// Refresh runs on every path that gets this far, including drops where nothing was
				// added.
				pbDisplay.Refresh();
			}
			catch (Exception)
			{
				// Any unexpected failure reports false, even if some symbols were already created.
				bResult = false;
			}

			return bResult;
		}



		/// <summary>
		/// Checks only the first field. Empty names and names starting with "AF." (in any case)
		/// fail.
		/// </summary>
		private static bool IsValidString(ref string[] parsedStrInner)
		{
			bool isValid = true;
			try
			{
				// If the string is null or empty or we have an AFSDK attribute then we should not be here
				if (parsedStrInner == null || parsedStrInner.Length < 1 || parsedStrInner[0].Trim().Length < 1)
				{
					isValid = false;
				}
				else if ((parsedStrInner[0].Length >= 3) && parsedStrInner[0].ToUpper().Substring(0, 3) == "AF.")
				{
					isValid = false;
				}
				else
				{
					// Make sure that it is a viable PIPoint and not some system tag or other object that would not produce something worth while
					int backslashIndex = -1;
					int periodIndex = -1;
					backslashIndex = parsedStrInner[0].IndexOf('\\');
					periodIndex = parsedStrInner[0].IndexOf('.');
					// When there is no period before the first backslash, names that split into
					// more than four parts on backslash fail. For example, \\srv\tag gives four
					// parts and passes, while \\srv\a\b gives five and fails.
					if (periodIndex < 0 || periodIndex > backslashIndex)
					{
						if (parsedStrInner[0].Split(new char[] { '\\' }).Length > 4)
						{
							isValid = false;
						}
					}
				}
			}
			catch (Exception)
			{
			}

			return isValid;
		}

		/// <summary>
		/// For example, "a;b\tc" gives "a" and "b\tc". The caller later cuts "b\tc" to "b" when it
		/// splits each entry on DELIM. A null input yields a one-element array holding null.
		/// </summary>
		public static string[] ParseTagList(ref string sDropStr)
		{
			string[] parsedStr = new string[1];

			try
			{
				if (sDropStr != null)
				{
                    if (sDropStr.Contains(DELIM_SEMI[0].ToString()))
					{
						parsedStr = sDropStr.Trim().Split(DELIM_SEMI, System.StringSplitOptions.RemoveEmptyEntries);
					}
                    else if (sDropStr.Contains(DELIM_TAB[0].ToString()))
					{
						parsedStr = sDropStr.Trim().Split(DELIM_TAB, System.StringSplitOptions.RemoveEmptyEntries);
					}
					else
					{
						parsedStr[0] = sDropStr;
					}
				}
			}
			catch (Exception)
			{
			}

			return parsedStr;
		}



		internal static bool CheckDrop(PBObjLib.Symbol pbSym, int dropX, int dropY, out PBObjLib.Symbol pbTrend)
		{
			bool fInside = false;
			pbTrend = null;

			// The grouped symbols of a composite are 1-based. The search returns the first type 10
			// or 29 symbol that contains the point, and other types give false.
			if (pbSym.Type == 0)
			{	//PSS Composite Symbol
				PBObjLib.Composite pbComp = pbSym as PBObjLib.Composite;
				if (pbComp != null)
				{
					PBObjLib.GroupedSymbols pbGS = pbComp.GroupedSymbols;
					//Check only trend symbols
					for (int j = 1; j <= pbGS.Count; j++)
					{
						PBObjLib.Symbol pbInnerSym = pbGS.Item(j);
						if (pbInnerSym != null)
						{
							fInside = CheckDrop(pbInnerSym, dropX, dropY, out pbTrend);
							if (fInside == true)
								break;									
						}
					}
				}
			}
			else if (pbSym.Type == 10 || pbSym.Type == 29)
			{	//PSS trend or X-Y plot
				if (CheckInside(pbSym, dropX, dropY))
				{
					pbTrend = pbSym;
					fInside = true;
				}
			}

			return fInside;
		}

		internal static void DroppedOnTrend(PBObjLib.Display pbDisplay, int dropX, int dropY, out PBObjLib.Symbol pbTrend)
		{
			pbTrend = null;

			try
			{
				if (pbDisplay == null)
				{
					return;
				}

				PBObjLib.Symbols pbSymbols = pbDisplay.Symbols;

				// Walks from the highest index down, so when symbols overlap, the one latest in
				// the collection wins.
				for (int i = pbSymbols.Count; i >= 1; i--)
				{
					PBObjLib.Symbol pbSym = pbSymbols.Item(i);
					if (pbSym == null)
						continue;

					if (CheckDrop(pbSym, dropX, dropY, out pbTrend))
					{
						break;
					}
				}
			}
			catch (Exception)
			{
			}
		}

		public static int GetOrigin(string sInput)
		{
			int iOrigin = -1;
			string[] parsedStr = sInput.Split(DELIM_TAB);
			// Only exactly three tab-separated fields count. For example, "a\tb\t7" gives 7, while
			// "a\tb" or "a\tb\tx" gives -1.
			if (parsedStr.Length == 3)
			{
				if (!Int32.TryParse(parsedStr[2], out iOrigin))
					iOrigin = -1;
			}
			return iOrigin;
		}

		private static bool CheckInside(PBObjLib.Symbol sym, int dropX, int dropY)
		{
			// Here y grows upward, so a symbol spans from Top down to Top minus Height. For
			// example, Left 100, Width 50, Top 300 and Height 80 accept x from 100 to 150 and y
			// from 220 to 300, edges included.
			if (dropX >= sym.Left && dropX <= (sym.Left + sym.Width) &&
				dropY <= sym.Top && dropY >= (sym.Top - sym.Height))
			{
				return true;
			}

			return false;
		}
	}
}
