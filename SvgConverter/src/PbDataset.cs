/*
 * Moves a display's datasets between the display's object model and PB:Dataset elements of the SVG
 * document, in both directions. CreateDatasetNodes writes each dataset's common settings, then the
 * fields of its kind, its placeholders, expression tags and data points, through the private
 * Create* helpers and AddTextElement. CreatePbDataset reads one element back: it first asks
 * DatasetsAlreadyExist whether an equal dataset of that name is already in the display, then fills
 * a new one through SetOdbcParams, SetAddinParams or its summary and expression branches. Ids
 * carry suffixes that the writer adds and the reader strips: _DS for datasets, _PH for
 * placeholders, _DP for columns and data points.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using MSXML2;
using PBObjLib;
using PISDK;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SvgConverter
{
    /// <summary>
    /// Exposed to COM under a fixed Guid and ProgId. It keeps no fields, so each call works only on
    /// the node, display or document passed to it.
    /// </summary>
    [Guid("DBDBAB95-BA8F-4BC7-BB03-D57FBCBB77AD")]
    [ProgId("SvgConverter.PbDataset")]
    public class PbDataset
    {
        /// <summary>
        /// Says whether the display already holds a dataset equal to the one the node describes.
        /// The dataset is found by the node's id, then compared setting by setting. Refresh
        /// interval, stepped and visible are each skipped when their attribute is absent, but
        /// PB:DSType must be present and must match. Any difference returns false at once.
        /// CreatePbDataset calls this only after Datasets.Item has returned a dataset for that
        /// name, and lDataset is used as that dataset.
        /// </summary>
        private bool DatasetsAlreadyExist(ref IXMLDOMNode oNode, ref Display oDisplay)
        {
            bool DatasetsAlreadyExist = default;
            {
                var withBlock = oNode;
                {
                    var withBlock1 = (IXMLDOMAttribute)withBlock.attributes.getNamedItem("id");
                    if (withBlock1 is object)
                    {
                        Dataset lDataset;
                        // Replace with a count of -1 removes every "_DS", not only a trailing one:
                        // "Flow_DS" gives "Flow".
                        string lDatasetName = Strings.Replace(Conversions.ToString(withBlock1.nodeValue), "_DS", "", 1, -1, CompareMethod.Binary);
                        lDataset = oDisplay.Datasets.Item(lDatasetName);
                        withBlock1 = (IXMLDOMAttribute)withBlock.attributes.getNamedItem("PB:RefreshInterval");
                        // RefreshInterval is compared as an integer. Stepped and Visible below go
                        // through the VB runtime's object comparison, which converts between the
                        // property and the attribute text.
                        if (withBlock1 is null || lDataset.RefreshInterval == Conversions.ToInteger(withBlock1.nodeValue))
                        {
                            withBlock1 = (IXMLDOMAttribute)withBlock.attributes.getNamedItem("PB:Stepped");
                            if (withBlock1 is null || !Operators.ConditionalCompareObjectNotEqual(lDataset.Stepped, withBlock1.nodeValue, false))
                            {
                                withBlock1 = (IXMLDOMAttribute)withBlock.attributes.getNamedItem("PB:DSVisible");
                                if (withBlock1 is null || !Operators.ConditionalCompareObjectNotEqual(lDataset.Visible, withBlock1.nodeValue, false))
                                {
                                    withBlock1 = (IXMLDOMAttribute)withBlock.attributes.getNamedItem("PB:DSType");
                                    // A dataset of a type other than 1, 2 or 4 counts as equal
                                    // once this check passes, because only those three kinds
                                    // compare their own fields below.
                                    if (lDataset.Type == Conversions.ToShort(withBlock1.nodeValue))
                                    {
                                        switch (Conversions.ToShort(withBlock1.nodeValue))
                                        {
                                            // ODBC: the description, the data source name and the
                                            // query are compared. The query is read from the first
                                            // child of PB:QueryText, which is the CDATA section
                                            // AddTextElement writes.
                                            case 1:
                                                {
                                                    var odbcDataset = (ODBCDataset)lDataset;
                                                    withBlock1 = (IXMLDOMAttribute)withBlock.attributes.getNamedItem("PB:Description");
                                                    if (Operators.ConditionalCompareObjectNotEqual(odbcDataset.Description, withBlock1.value, false))
                                                    {
                                                        // DatasetsAlreadyExist is still false here, so each
                                                        // early return in this switch reports a difference.
                                                        return DatasetsAlreadyExist;
                                                    }

                                                    withBlock1 = (IXMLDOMAttribute)withBlock.attributes.getNamedItem("PB:Source");
                                                    if (Operators.ConditionalCompareObjectNotEqual(odbcDataset.DataSourceName, withBlock1.value, false))
                                                    {
                                                        return DatasetsAlreadyExist;
                                                    }

                                                    if (Operators.CompareString(odbcDataset.Query, withBlock.selectSingleNode("PB:QueryText").firstChild.text, false) != 0)
                                                    {
                                                        return DatasetsAlreadyExist;
                                                    }

                                                    break;
                                                }

                                            // PI expression: the description, server, column name,
                                            // expression text, sync time and interval must all
                                            // match.
                                            case 4:
                                                {
                                                    var piExpressionDataset = (PIExpressionDataset)lDataset;
                                                    withBlock1 = (IXMLDOMAttribute)withBlock.attributes.getNamedItem("PB:Description");
                                                    if (Operators.ConditionalCompareObjectNotEqual(piExpressionDataset.Description, withBlock1.value, false))
                                                    {
                                                        return DatasetsAlreadyExist;
                                                    }

                                                    withBlock1 = (IXMLDOMAttribute)withBlock.attributes.getNamedItem("PB:ServerName");
                                                    if (Operators.ConditionalCompareObjectNotEqual(piExpressionDataset.ServerName, withBlock1.value, false))
                                                    {
                                                        return DatasetsAlreadyExist;
                                                    }

                                                    withBlock1 = (IXMLDOMAttribute)withBlock.attributes.getNamedItem("PB:ColName");
                                                    // The expression is compared as it is written in
                                                    // PB:ExpressionText, before any persist-string
                                                    // renames that GetExpressionText would apply.
                                                    if (Operators.ConditionalCompareObjectNotEqual(piExpressionDataset.ColumnName, withBlock1.value, false) || Operators.CompareString(piExpressionDataset.Expression, withBlock.selectSingleNode("PB:ExpressionText").firstChild.text, false) != 0)
                                                    {
                                                        return DatasetsAlreadyExist;
                                                    }

                                                    withBlock1 = (IXMLDOMAttribute)withBlock.attributes.getNamedItem("PB:SyncTime");
                                                    if (Operators.ConditionalCompareObjectNotEqual(piExpressionDataset.SyncTime, withBlock1.value, false))
                                                    {
                                                        return DatasetsAlreadyExist;
                                                    }

                                                    withBlock1 = (IXMLDOMAttribute)withBlock.attributes.getNamedItem("PB:CalcInterval");
                                                    // Both intervals have every "+" removed before
                                                    // comparing, so "+1h" and "1h" count as equal.
                                                    if (Operators.CompareString(Strings.Replace(piExpressionDataset.Interval, "+", "", 1, -1, CompareMethod.Binary), Strings.Replace(Conversions.ToString(withBlock1.value), "+", "", 1, -1, CompareMethod.Binary), false) != 0)
                                                    {
                                                        return DatasetsAlreadyExist;
                                                    }

                                                    break;
                                                }

                                            // PI summary: the description, server, tag name, sync
                                            // time and interval must all match, with the same "+"
                                            // rule for the interval.
                                            case 2:
                                                {
                                                    var piSummaryDataset = (PISummaryDataset)lDataset;
                                                    withBlock1 = (IXMLDOMAttribute)withBlock.attributes.getNamedItem("PB:Description");
                                                    if (Operators.ConditionalCompareObjectNotEqual(piSummaryDataset.Description, withBlock1.value, false))
                                                    {
                                                        return DatasetsAlreadyExist;
                                                    }

                                                    withBlock1 = (IXMLDOMAttribute)withBlock.attributes.getNamedItem("PB:ServerName");
                                                    if (Operators.ConditionalCompareObjectNotEqual(piSummaryDataset.ServerName, withBlock1.value, false))
                                                    {
                                                        return DatasetsAlreadyExist;
                                                    }

                                                    withBlock1 = (IXMLDOMAttribute)withBlock.attributes.getNamedItem("PB:TagName");
                                                    if (Operators.ConditionalCompareObjectNotEqual(piSummaryDataset.TagName, withBlock1.value, false))
                                                    {
                                                        return DatasetsAlreadyExist;
                                                    }

                                                    withBlock1 = (IXMLDOMAttribute)withBlock.attributes.getNamedItem("PB:SyncTime");
                                                    if (Operators.ConditionalCompareObjectNotEqual(piSummaryDataset.SyncTime, withBlock1.value, false))
                                                    {
                                                        return DatasetsAlreadyExist;
                                                    }

                                                    withBlock1 = (IXMLDOMAttribute)withBlock.attributes.getNamedItem("PB:CalcInterval");
                                                    if (Operators.CompareString(Strings.Replace(piSummaryDataset.Interval, "+", "", 1, -1, CompareMethod.Binary), Strings.Replace(Conversions.ToString(withBlock1.value), "+", "", 1, -1, CompareMethod.Binary), false) != 0)
                                                    {
                                                        return DatasetsAlreadyExist;
                                                    }

                                                    break;
                                                }
                                        }

                                        // Reached only when every check for the dataset's kind has
                                        // passed.
                                        DatasetsAlreadyExist = true;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return DatasetsAlreadyExist;
        }

        /// <summary>
        /// Copies the node's description, data source and query onto the ODBC dataset. It then
        /// names and values the dataset's placeholders from the PB:DSPlaceHolder children, in
        /// document order, and returns the same dataset it was given.
        /// </summary>
        private ODBCDataset SetOdbcParams(ref IXMLDOMNode oNode, ref ODBCDataset oODBCDataset)
        {
            ODBCDataset SetOdbcParams = default;
            {
                var withBlock = oNode;
                IXMLDOMAttribute oAttrib = default;
                // These are declared outside the loop, so a placeholder element that lacks an
                // attribute keeps the previous element's name, type or value.
                string sPlaceholderName = default, sPlaceholderValue = default;
                int iPlaceholderType = default;
                short iNextPH = default;
                oAttrib = (IXMLDOMAttribute)withBlock.attributes.getNamedItem("PB:Description");
                oODBCDataset.Description = Conversions.ToString(oAttrib.value);
                oAttrib = (IXMLDOMAttribute)withBlock.attributes.getNamedItem("PB:Source");
                oODBCDataset.DataSourceName = Conversions.ToString(oAttrib.value);
                oODBCDataset.Query = withBlock.selectSingleNode("PB:QueryText").firstChild.text;
                // The child count is converted to short under checked arithmetic, so more than
                // 32768 children throws OverflowException.
                var loopTo = checked((short)(withBlock.childNodes.length - 1));
                for (short lPos = 0, loopTo1 = loopTo; lPos <= loopTo1; lPos++)
                {
                    string nodeName = withBlock.childNodes[lPos].nodeName;
                    if (Operators.CompareString(nodeName, "PB:DSPlaceHolder", false) == 0)
                    {
                        oAttrib = (IXMLDOMAttribute)withBlock.childNodes[lPos].attributes.getNamedItem("id");
                        if (oAttrib is object)
                        {
                            // Drops the last three characters, which are the "_PH" that
                            // CreatePlaceHolder appended: "StartTime_PH" gives "StartTime".
                            sPlaceholderName = Strings.Left(Conversions.ToString(oAttrib.nodeValue), checked(Strings.Len(RuntimeHelpers.GetObjectValue(oAttrib.nodeValue)) - Strings.Len("_PH")));
                        }

                        oAttrib = (IXMLDOMAttribute)withBlock.childNodes[lPos].attributes.getNamedItem("PB:PHType");
                        if (oAttrib is object)
                        {
                            iPlaceholderType = Conversions.ToInteger(oAttrib.nodeValue);
                        }

                        oAttrib = (IXMLDOMAttribute)withBlock.childNodes[lPos].attributes.getNamedItem("PB:PHValue");
                        if (oAttrib is object)
                        {
                            sPlaceholderValue = Conversions.ToString(oAttrib.nodeValue);
                        }

                        // Placeholders are set only when the dataset already has some. The
                        // collection is 1-based, so the first DSPlaceHolder element (iNextPH 0)
                        // goes to Item(1) and the nth goes to Item(n). With an empty collection
                        // the elements are read, but nothing is set.
                        if (oODBCDataset.Placeholders.Count != 0)
                        {
                            oODBCDataset.Placeholders.Item(checked(iNextPH + 1)).Name = sPlaceholderName;
                            oODBCDataset.Placeholders.Item(checked(iNextPH + 1)).SetValue(sPlaceholderValue, iPlaceholderType);
                        }

                        // Only DSPlaceHolder children advance the count, so other child elements
                        // between them do not shift the numbering.
                        iNextPH = checked((short)(iNextPH + 1));
                    }
                }

                SetOdbcParams = oODBCDataset;
            }

            return SetOdbcParams;
        }

        /// <summary>
        /// Sets only the description on the add-in dataset and returns the same object.
        /// </summary>
        private AddInDataset SetAddinParams(ref IXMLDOMNode oNode, ref AddInDataset oAddinDataset)
        {
            AddInDataset SetAddinParams = default;
            var oAttrib = (IXMLDOMAttribute)oNode.attributes.getNamedItem("PB:Description");
            oAddinDataset.Description = Conversions.ToString(oAttrib.value);
            oAttrib = (IXMLDOMAttribute)oNode.attributes.getNamedItem("PB:Provider");
            SetAddinParams = oAddinDataset;
            return SetAddinParams;
        }

        /// <summary>
        /// Returns the given server name, or the PI SDK's default server name when the given name
        /// is empty or only whitespace: both "" and "  " give DefaultServer.Name. A new PISDK
        /// object is created on each call.
        /// </summary>
        private string GetServerName(ref string sFromObject)
        {
            string GetServerName = default;
            var oPISDKefObj = new PISDK.PISDK();
            var oPISdk = (PISDK.PISDK)oPISDKefObj;
            var Obj = oPISdk.Servers;
            GetServerName = sFromObject;
            if (Strings.Len(Strings.Trim(sFromObject)) <= 0)
            {
                GetServerName = Obj.DefaultServer.Name;
            }

            return GetServerName;
        }

        /// <summary>
        /// Adds an empty PB:DSColumn element under the dataset element, with an id of the column
        /// name plus "_DP". CreateDatasetNodes uses it for an expression dataset's result column.
        /// </summary>
        private void CreateColumn(ref string sColName, ref IXMLDOMElement oElem, ref DOMDocument30 oSvgDoc)
        {
            var oNode = (IXMLDOMElement)oSvgDoc.createNode(tagDOMNodeType.NODE_ELEMENT, "PB:DSColumn", "urn:osisoft-com-pb");
            oNode.setAttribute("id", sColName + "_DP");
            oElem.appendChild(oNode);
        }

        /// <summary>
        /// Adds a PB:DSDatapoint element with an id of the column name plus "_DP". For an ODBC
        /// dataset (type 1) it also runs the dataset's query through oMetaData, which
        /// CreateDatasetNodes created for that dataset. For other types oMetaData is null and is
        /// not touched.
        /// </summary>
        private void CreateDataPoint(ref Dataset oDataset, ref DataPoint oDatapoint, ref odbcDatabase oMetaData, ref IXMLDOMElement oElem, ref DOMDocument30 oSvgDoc)
        {
            var oNode = (IXMLDOMElement)oSvgDoc.createNode(tagDOMNodeType.NODE_ELEMENT, "PB:DSDatapoint", "urn:osisoft-com-pb");
            oNode.setAttribute("id", oDatapoint.ColumnName + "_DP");
            if (oDataset.Type == 1)
            {
                {
                    var withBlock = oMetaData;
                    {
                        var withBlock1 = oDataset;
                        // The query is read and written by late binding because oDataset is typed
                        // only as Dataset. The metadata Query takes the SQL by reference, and the
                        // result is written back to the dataset, so whatever text the call leaves
                        // in stepSQL becomes the dataset's query.
                        string stepSQL = Conversions.ToString(NewLateBinding.LateGet(withBlock1, null, "Query", new object[0], null, null, null));
                        var ph = oDatapoint.GetPlaceholders();
                        bool bQueryOk = withBlock.Query(ref stepSQL, ref ph);
                        NewLateBinding.LateSetComplex(withBlock1, null, "Query", new object[] { stepSQL }, null, null, true, false);
                        if (bQueryOk)
                        {
                            // Writes the column's ADO type, looked up in the metadata by column
                            // name, and the PI type mapped from it. Both are left out when the
                            // query fails.
                            oNode.setAttribute("PB:adoType", withBlock[oDatapoint.ColumnName]);
                            oNode.setAttribute("PB:piType", withBlock.get_PIType4ADOType(withBlock[oDatapoint.ColumnName]));
                        }
                    }
                }
            }

            oElem.appendChild(oNode);
        }

        /// <summary>
        /// Writes a placeholder as a PB:DSPlaceHolder element with an id of its name plus "_PH",
        /// its type and value, and its ADO type when metadata is given. SetOdbcParams reads these
        /// back and strips the "_PH".
        /// </summary>
        private void CreatePlaceHolder(ref Placeholder oPlaceHolder, ref IXMLDOMElement oElem, ref DOMDocument30 oSvgDoc, ref odbcDatabase oMetaData)
        {
            var oNode = (IXMLDOMElement)oSvgDoc.createNode(tagDOMNodeType.NODE_ELEMENT, "PB:DSPlaceHolder", "urn:osisoft-com-pb");
            oNode.setAttribute("id", oPlaceHolder.Name + "_PH");
            Globals.goDomServices.AddPbAttributeToElement(oNode, "PB:PHType", Conversions.ToString(oPlaceHolder.Type), "urn:osisoft-com-pb");
            Globals.goDomServices.AddPbAttributeToElement(oNode, "PB:PHValue", oPlaceHolder.Value, "urn:osisoft-com-pb");
            if (oMetaData is object)
            {
                oNode.setAttribute("PB:adoType", oMetaData.get_ADOType4PlaceHolder(oPlaceHolder));
            }

            oElem.appendChild(oNode);
        }

        /// <summary>
        /// Adds a PB:ExpTag for each tag quoted in single quotes in the expression, prefixed with
        /// "\\server\" when a server name is given. Quotes are taken in pairs, and after a closing
        /// quote the search restarts past it. So "'sinusoid' + 'cdt158'" yields the tags sinusoid
        /// and cdt158, and an unpaired last quote ends the loop.
        /// </summary>
        private void AddExpTags(ref IXMLDOMElement oElem, ref string sExp, ref string sServerName)
        {
            // Positions are shorts under checked arithmetic, so a quote found beyond position
            // 32767 throws OverflowException.
            var iPos = checked((short)Strings.InStr(1, sExp, "'", CompareMethod.Binary));
            while (iPos != 0)
            {
                short ipos2 = checked((short)Strings.InStr(iPos + 1, sExp, "'", CompareMethod.Binary));
                if (ipos2 == 0)
                {
                    break;
                }

                // For "'sinusoid'", iPos is 1 and ipos2 is 10, so Mid takes 8 characters starting
                // at position 2.
                string tmpTagName = Strings.Mid(sExp, iPos + 1, checked(ipos2 - iPos) - 1);
                tmpTagName = Conversions.ToString(Interaction.IIf(Strings.Len(Strings.Trim(sServerName)) > 0, "\\\\" + sServerName + @"\" + tmpTagName, tmpTagName));
                var oNode = (IXMLDOMElement)oElem.ownerDocument.createNode(tagDOMNodeType.NODE_ELEMENT, "PB:ExpTag", "urn:osisoft-com-pb");
                var argparam = "PB:ExpTagName";
                var argattributevalue = "urn:osisoft-com-pb";
                Globals.goDomServices.AddPbAttributeToElement(oNode, argparam, tmpTagName, argattributevalue);
                // The tag element is appended only when AddPersistStr returns true for it.
                if (Globals.AddPersistStr(tmpTagName, oNode))
                {
                    oElem.appendChild(oNode);
                }

                iPos = checked((short)Strings.InStr(ipos2 + 1, sExp, "'", CompareMethod.Binary));
            }
        }

        /// <summary>
        /// Reads the expression text. For each PB:ExpTag under the element, it swaps a quoted tag
        /// name for the name that tag's persist string restores, comparing only the part after the
        /// last backslash. For example, a tag written as "\\srv\old" whose persist string now gives
        /// "\\srv\new" turns 'old' into 'new' in the text.
        /// </summary>
        private string GetExpressionText(ref IXMLDOMElement oElem)
        {
            string GetExpressionText = default;
            var sExp = oElem.selectSingleNode("PB:ExpressionText").firstChild.text;
            var colNodes = oElem.selectNodes("PB:ExpTag");
            foreach (IXMLDOMElement oNode in colNodes)
            {
                string sParseTag = Conversions.ToString(((IXMLDOMAttribute)oNode.attributes.getNamedItem("PB:ExpTagName")).nodeValue);
                string sPersistTag = Globals.GetPersistStrTag(sParseTag, oNode, false);
                short i = checked((short)Strings.InStrRev(sPersistTag, @"\", -1, CompareMethod.Binary));
                // When the restored tag has no backslash, the expression is left unchanged for
                // this tag.
                if (i != 0)
                {
                    sPersistTag = Strings.Mid(sPersistTag, checked(i + 1));
                    i = checked((short)Strings.InStrRev(sParseTag, @"\", -1, CompareMethod.Binary));
                    if (i != 0)
                    {
                        sParseTag = Strings.Mid(sParseTag, checked(i + 1));
                    }

                    // Names that differ only in case count as equal and are not replaced, while
                    // the replacement itself matches case exactly.
                    if (Strings.StrComp(sPersistTag, sParseTag, CompareMethod.Text) != 0)
                    {
                        sExp = Strings.Replace(sExp, "'" + sParseTag + "'", "'" + sPersistTag + "'", 1, -1, CompareMethod.Binary);
                    }
                }
            }

            GetExpressionText = sExp;
            return GetExpressionText;
        }

        /// <summary>
        /// Writes each of the display's datasets as a PB:Dataset element (type 57) under the root:
        /// its settings by kind (ODBC 1, PI summary 2, PI expression 4, else an add-in's), its
        /// placeholders and its columns. ODBC columns carry their ADO and PI types when the query
        /// runs; the expression's tags are written with their persist strings.
        /// </summary>
        internal void CreateDatasetNodes(ref Display oDisplay, ref DOMDocument30 oSvgDoc)
        {
            DomServices oDom = Globals.goDomServices;
            foreach (Dataset tempLoopVar_oDataset in oDisplay.Datasets)
            {
                Dataset oDataset = tempLoopVar_oDataset;
                var oElem = (IXMLDOMElement)oSvgDoc.createNode(tagDOMNodeType.NODE_ELEMENT, "PB:Dataset", "urn:osisoft-com-pb");
                // This "_DS" suffix is what CreatePbDataset and DatasetsAlreadyExist strip to find
                // the dataset name again.
                oElem.setAttribute("id", oDataset.Name + "_DS");
                oDom.AddPbAttributeToElement(oElem, "PB:Type", Conversions.ToString(57), "urn:osisoft-com-pb");
                oDom.AddPbAttributeToElement(oElem, "PB:DSType", Conversions.ToString(oDataset.Type), "urn:osisoft-com-pb");
                oDom.AddPbAttributeToElement(oElem, "PB:Description", oDataset.Description, "urn:osisoft-com-pb");
                oDom.AddPbAttributeToElement(oElem, "PB:RefreshInterval", Conversions.ToString(oDataset.RefreshInterval), "urn:osisoft-com-pb");
                oDom.AddPbAttributeToElement(oElem, "PB:Stepped", Conversions.ToString(oDataset.Stepped), "urn:osisoft-com-pb");
                oDom.AddPbAttributeToElement(oElem, "PB:DSVisible", Conversions.ToString(oDataset.Visible), "urn:osisoft-com-pb");
                // Stays null except for ODBC datasets. CreateDataPoint uses it only for type 1,
                // where it has been set.
                odbcDatabase oMetaData = null;
                string sServerName;
                switch (oDataset.Type)
                {
                    case 1:
                        {
                            var oOdbc = (ODBCDataset)oDataset;
                            oDom.AddPbAttributeToElement(oElem, "PB:Source", oOdbc.DataSourceName, "urn:osisoft-com-pb");
                            AddTextElement(ref oElem, "PB:QueryText", oOdbc.Query, ref oSvgDoc);
                            // A metadata object named after the data source, shared by this
                            // dataset's placeholders and all of its data points.
                            oMetaData = new odbcDatabase { Name = oOdbc.DataSourceName };
                            foreach (Placeholder tempLoopVar_oPlaceHolder in oOdbc.Placeholders)
                            {
                                Placeholder oPlaceHolder = tempLoopVar_oPlaceHolder;
                                CreatePlaceHolder(ref oPlaceHolder, ref oElem, ref oSvgDoc, ref oMetaData);
                            }
                            break;
                        }
                    case 2:
                        {
                            var oSummary = (PISummaryDataset)oDataset;
                            string sFromObject = oSummary.ServerName;
                            sServerName = GetServerName(ref sFromObject);
                            oDom.AddPbAttributeToElement(oElem, "PB:ServerName", sServerName, "urn:osisoft-com-pb");
                            oDom.AddPbAttributeToElement(oElem, "PB:TagName", oSummary.TagName, "urn:osisoft-com-pb");
                            oDom.AddPbAttributeToElement(oElem, "PB:SyncTime", oSummary.SyncTime, "urn:osisoft-com-pb");
                            oDom.AddPbAttributeToElement(oElem, "PB:CalcInterval", oSummary.Interval, "urn:osisoft-com-pb");
                            // The persist string is keyed on "\\server\tag" with the resolved
                            // server, which is the form CreatePbDataset passes to GetPersistStrTag
                            // when reading back.
                            Globals.AddPersistStr("\\\\" + sServerName + "\\" + oSummary.TagName, oElem);
                            break;
                        }
                    case 4:
                        {
                            var oExpression = (PIExpressionDataset)oDataset;
                            string sFromObject = oExpression.ServerName;
                            sServerName = GetServerName(ref sFromObject);
                            string sExp = oExpression.Expression;
                            oDom.AddPbAttributeToElement(oElem, "PB:ServerName", sServerName, "urn:osisoft-com-pb");
                            oDom.AddPbAttributeToElement(oElem, "PB:ColName", oExpression.ColumnName, "urn:osisoft-com-pb");
                            oDom.AddPbAttributeToElement(oElem, "PB:SyncTime", oExpression.SyncTime, "urn:osisoft-com-pb");
                            oDom.AddPbAttributeToElement(oElem, "PB:CalcInterval", oExpression.Interval, "urn:osisoft-com-pb");
                            // The expression text is written before its tags. AddExpTags gets the
                            // resolved server, so tags in a dataset with a blank server name still
                            // get the default server's prefix.
                            AddTextElement(ref oElem, "PB:ExpressionText", sExp, ref oSvgDoc);
                            AddExpTags(ref oElem, ref sExp, ref sServerName);
                            string sColName = oExpression.ColumnName;
                            CreateColumn(ref sColName, ref oElem, ref oSvgDoc);
                            break;
                        }
                }

                // DataPoints is 1-based. This loop runs for every kind; datasets of types other
                // than 1, 2 and 4 otherwise get only the common attributes above.
                for (int i = 1; i <= oDataset.DataPoints.Count; i++)
                {
                    DataPoint oDatapoint = oDataset.DataPoints.Item(i);
                    CreateDataPoint(ref oDataset, ref oDatapoint, ref oMetaData, ref oElem, ref oSvgDoc);
                }

                // The element is attached to the root only after all its children are in place.
                oSvgDoc.documentElement.appendChild(oElem);
            }
        }

        /// <summary>A child element holding the text as a CDATA section.</summary>
        private void AddTextElement(ref IXMLDOMElement oElem, string sName, string sText, ref DOMDocument30 oSvgDoc)
        {
            var oNode = (IXMLDOMElement)oSvgDoc.createNode(tagDOMNodeType.NODE_ELEMENT, sName, "urn:osisoft-com-pb");
            oNode.appendChild(oSvgDoc.createCDATASection(sText));
            oElem.appendChild(oNode);
        }

        /// <summary>
        /// Adds the dataset a PB:Dataset node describes to the display, unless one with the same
        /// name and settings is there already: ODBC (1), PI summary (2), PI expression (4) or an
        /// add-in's. A tag is taken through its persist string.
        /// </summary>
        internal void CreatePbDataset(ref IXMLDOMNode oNode, ref Display oDisplay)
        {
            // Every "_DS" is removed from the id, as in DatasetsAlreadyExist.
            string sName = Strings.Replace(Conversions.ToString(oNode.attributes.getNamedItem("id").nodeValue), "_DS", "", 1, -1, CompareMethod.Binary);
            // DatasetsAlreadyExist is called only once a dataset of that name has been found,
            // which it relies on. A same-named dataset that differs does not stop the Add below.
            if (oDisplay.Datasets.Item(sName) != null && DatasetsAlreadyExist(ref oNode, ref oDisplay))
                return;
            IXMLDOMNamedNodeMap oAttributes = oNode.attributes;
            // Returns null for a missing attribute, so the ?? defaults below apply: Stepped is
            // False, RefreshInterval is 0 and DSVisible is True.
            Func<string, string> attribute = sAttName => Conversions.ToString(oAttributes.getNamedItem(sAttName)?.nodeValue);
            int iType = Conversions.ToInteger(attribute("PB:DSType"));
            Dataset oDataset = oDisplay.Datasets.Add(sName, null, Conversions.ToBoolean(attribute("PB:Stepped") ?? "False"), Conversions.ToInteger(attribute("PB:RefreshInterval") ?? "0"), Conversions.ToBoolean(attribute("PB:DSVisible") ?? "True"), iType);
            var oElem = (IXMLDOMElement)oNode;
            // Types other than 1, 2 and 4 are treated as add-in datasets.
            switch (iType)
            {
                case 1:
                    {
                        var oOdbc = (ODBCDataset)oDataset;
                        SetOdbcParams(ref oNode, ref oOdbc);
                        break;
                    }
                case 2:
                    {
                        var oSummary = (PISummaryDataset)oDataset;
                        // The tag is rebuilt as "\\server\tag" and restored through its persist
                        // string, then split again, so the server and point come from the restored
                        // tag.
                        string sTag = Globals.GetPersistStrTag("\\\\" + attribute("PB:ServerName") + "\\" + attribute("PB:TagName"), oElem, false);
                        string sServer = "", sPoint = "", sExtra = "";
                        Globals.ParseTagName(ref sTag, ref sServer, ref sPoint, ref sExtra);
                        oSummary.Description = attribute("PB:Description");
                        oSummary.ServerName = sServer;
                        oSummary.TagName = sPoint;
                        oSummary.SyncTime = attribute("PB:SyncTime");
                        oSummary.Interval = attribute("PB:CalcInterval");
                        break;
                    }
                case 4:
                    {
                        var oExpression = (PIExpressionDataset)oDataset;
                        oExpression.Description = attribute("PB:Description");
                        oExpression.ServerName = attribute("PB:ServerName");
                        oExpression.ColumnName = attribute("PB:ColName");
                        // GetExpressionText applies persist-string renames to the quoted tags,
                        // while the server name is taken as written.
                        oExpression.Expression = GetExpressionText(ref oElem);
                        oExpression.SyncTime = attribute("PB:SyncTime");
                        oExpression.Interval = attribute("PB:CalcInterval");
                        break;
                    }
                default:
                    {
                        var oAddin = (AddInDataset)oDataset;
                        SetAddinParams(ref oNode, ref oAddin);
                        break;
                    }
            }
        }
    }
}
