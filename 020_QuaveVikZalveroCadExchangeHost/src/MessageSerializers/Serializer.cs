/*
 * Converts call and responder objects to XML strings and back by reflecting over their public
 * properties. Going out, each property becomes an element under an MDBCall or MDBResponder root,
 * and the element's Value attribute holds the property's trimmed text. A positive count property
 * also receives one child element per item of its matching list, and responder enum properties are
 * written as numeric codes. Coming in, elements are matched to properties by name, list items are
 * rebuilt under their count elements, and nested records are created by element name and filled by
 * InflateObject. Most per-property failures are posted to the event board as error traces rather
 * than thrown, so a partial result comes back.
 */
namespace QuaveVik.Zalvero.CadExchange.Host.MessageSerializers
{
    using System;
    using System.Reflection;
    using System.Linq;
    using System.Xml;
    using QuaveVik.Zalvero.Common.Objects;
    using QuaveVik.Zalvero.Common.Enumerations;
    using QuaveVik.Zalvero.State.Generic.TraceListener;
    using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
    using QuaveVik.Zalvero.Common;
    using EventArgs = System.EventArgs;
    using System.Diagnostics;
    using QuaveVik.Zalvero.State.Generic.WeakEvents;
    using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;

    /// <summary>
    /// Serializes call and responder data to XML and back.
    /// </summary>
    public class Serializer : IDisposable, IEventBoardSubscriber
    {

        #region Variables

        /// <summary>
        /// Shared board that receives the trace-on notices and to which every caught exception in
        /// this class is posted as an error trace; Dispose sets it to null.
        /// </summary>
        private EventBoard _eventBoard;
        /// <summary>
        /// Holds the latest trace flag received from the board; it is false until a
        /// TraceOnEventArgs arrives.
        /// </summary>
        private bool _traceOn;
        /// <summary>
        /// Guards Dispose so that the release step runs only once; it is set only on the disposing
        /// path.
        /// </summary>
        private bool _isDisposed;

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="Serializer" /> class.
        /// </summary>
        public Serializer(EventBoard eventBoard)
		{
            // Registers this instance as a subscriber on the board; a null board throws
            // NullReferenceException at this call.
            _eventBoard = eventBoard;
			_eventBoard.AddSubscriber(this);
        }

        #region Event Board posting

        /// <summary>
        /// Only TraceOnEventArgs is acted on; any other event argument type passed here is ignored.
        /// </summary>
        public void EventBoard_EventPosted(object sender, System.EventArgs e)
        {
			if (e is TraceOnEventArgs)
			{
				OnTraceOn(sender, (TraceOnEventArgs)e);
			}
		}

        protected void OnTraceOn(object sender, TraceOnEventArgs e)
		{
			// Overwrites the flag with each notice, so the last value posted wins.
			_traceOn = e.TraceOn;
		}

        #endregion

        #region Serialize Methods

        /// <summary>
        /// Builds an XML string with an MDBCall root from the public properties of any object, and
        /// returns an empty string when callData is null. Strings, Booleans and Int64 values become
        /// elements carrying a Value attribute; Int64 counts also carry their list items; every
        /// other type becomes an element with one child per inner property.
        /// </summary>
        public string SerializeMDBCall(object callData)
        {
            string returnValue = string.Empty;
            XmlDocument dom = null;

            if (callData != null)
            {
                dom = new XmlDocument();
                dom.PreserveWhitespace = false;
                // The root has to exist before the loop, because every helper appends under
                // DocumentElement.
                dom.AppendChild(dom.CreateNode(XmlNodeType.Element, "MDBCall", null));

                // GetMembers returns only public members, and the element order in the output
                // follows the order reflection returns them in; members that are not properties
                // are skipped below.
                MemberInfo[] miA = callData.GetType().GetMembers();

                for (int i = 0; i < miA.Length; i++)
                {
                    MemberInfo mi = miA[i];

                    if (mi.MemberType == MemberTypes.Property)
                    {
                        try
                        {
                            // Dispatch uses only the short CLR type name, so any type named
                            // String, Boolean or Int64 takes these branches whatever its
                            // namespace.
                            switch (((PropertyInfo)mi).PropertyType.Name)
                            {
                                case "String":
                                    // Writes the trimmed ToString text of the value. A null string
                                    // value throws inside the helper before its element is
                                    // appended, and the catch below logs it.
                                    GetSimpleProperty(callData, mi, dom);
                                    break;
                                case "Boolean":
                                    GetSimpleProperty(callData, mi, dom);
                                    break;
                                case "Int64":
                                    // The count element is written first because
                                    // GetComplexProperty finds its parent by selecting this
                                    // element by name under the root. Reversing the order would
                                    // leave no parent to append the items to.
                                    GetSimpleProperty(callData, mi, dom);

                                    // The whole list is emitted whenever the count value is
                                    // positive, whatever the list's actual length; a count of 0 or
                                    // less writes only the count element. Example: a count of 2
                                    // with two items gives the count element two child elements,
                                    // each named after the item's type.
                                    if ((Int64)callData.GetType().GetProperty(mi.Name).GetValue(callData, null) > 0)
                                    {
                                        string collectionName = string.Empty;

                                        // The property name is upper-cased for the match, so
                                        // MPSContCount and MPSCONTCOUNT both select the contact
                                        // list. An unrecognised positive Int64 writes just its own
                                        // element.
                                        switch (mi.Name.ToUpper())
                                        {
                                            case "MPSCONTCOUNT":
                                                {
                                                    // Each case reads the named list property through
                                                    // reflection. If that property is absent,
                                                    // GetProperty returns null, and the exception that
                                                    // follows is logged by the outer catch.
                                                    collectionName = "CallContList";

                                                    ((SerMDBContList)callData.GetType().GetProperty(collectionName).GetValue(callData, null)).ForEach(
                                                        delegate(MPSCont o)
                                                        {
                                                            // Passing mi.Name as nodeName makes
                                                            // GetComplexProperty nest the item under the count
                                                            // element instead of directly under the root.
                                                            GetComplexProperty(o, mi, mi.Name, dom);
                                                        });
                                                    break;
                                                }

                                            case "POUDISPCOUNT":
                                                {
                                                    collectionName = "CallDispList";

                                                    ((SerMDBDispList)callData.GetType().GetProperty(collectionName).GetValue(callData, null)).ForEach(
                                                                o =>
                                                                {
                                                                    GetComplexProperty(o, mi, mi.Name, dom);
                                                                });
                                                    break;
                                                }
                                            case "CALLLINKCOUNT":
                                                {
                                                    collectionName = "CallLinkList";

                                                    ((SerMDBLinkList)callData.GetType().GetProperty(collectionName).GetValue(callData, null)).ForEach(
                                                        delegate(Calllink o)
                                                        {
                                                            GetComplexProperty(o, mi, mi.Name, dom);
                                                        });
                                                    break;
                                                }

                                            case "CALLLOCCOUNT":
                                                {
                                                    collectionName = "CallLocList";

                                                    ((SerMDBLocList)callData.GetType().GetProperty(collectionName).GetValue(callData, null)).ForEach(
                                                        delegate(Callloc o)
                                                        {
                                                            GetComplexProperty(o, mi, mi.Name, dom);
                                                        });
                                                    break;
                                                }

                                            case "CALLNARRCOUNT":
                                                {
                                                    collectionName = "CallNarrList";

                                                    ((SerMDBNarrList)callData.GetType().GetProperty(collectionName).GetValue(callData, null)).ForEach(
                                                        delegate(Callnarr o)
                                                        {
                                                            GetComplexProperty(o, mi, mi.Name, dom);
                                                        });

                                                    break;
                                                }
                                            case "CALLPRTYCOUNT":
                                                {
                                                    collectionName = "CallPrtyList";

                                                    ((SerMDBPrtyList)callData.GetType().GetProperty(collectionName).GetValue(callData, null)).ForEach(
                                                        delegate(Callprty o)
                                                        {
                                                            GetComplexProperty(o, mi, mi.Name, dom);
                                                        });
                                                    break;
                                                }

                                            case "CALLVEHCOUNT":
                                                {
                                                    collectionName = "CallVehList";

                                                    ((SerMDBVehList)callData.GetType().GetProperty(collectionName).GetValue(callData, null)).ForEach(
                                                        delegate(Callveh o)
                                                        {
                                                            GetComplexProperty(o, mi, mi.Name, dom);
                                                        });
                                                    break;
                                                }
                                            case "CALLPROTCOUNT":
                                                {
                                                    collectionName = "CallProtList";

                                                    ((SerMDBProtList)callData.GetType().GetProperty(collectionName).GetValue(callData, null)).ForEach(
                                                        delegate(CallProt o)
                                                        {
                                                            GetComplexProperty(o, mi, mi.Name, dom);
                                                        });
                                                    break;
                                                }

                                            default:
                                                {
                                                    collectionName = string.Empty;
                                                    break;
                                                }
                                        }
                                    }

                                    break;
                                // These list types are not written on their own; their items
                                // appear only under the matching count element.
                                case "SerMDBDispList":
                                    break;
                                case "SerMDBLinkList":
                                    break;
                                case "SerMDBLocList":
                                    break;
                                case "SerMDBNarrList":
                                    break;
                                case "SerMDBPrtyList":
                                    break;
                                case "SerMDBVehList":
                                    break;
                                case "SerMDBProtList":
                                    break;
                                case "SerMDBNumberList":
                                    break;
                                default:
                                    // Any other property type is written as a nested element named
                                    // after the property; a null value writes nothing.
                                    GetComplexProperty(callData.GetType().GetProperty(mi.Name).GetValue(callData, null), mi, "", dom);
                                    break;
                            }
                        }
                        catch (Exception ex)
                        {
                            // A failure on one property is logged and the loop goes on, so the
                            // returned XML may lack elements instead of the call failing.
                            _eventBoard.PostEvent(this, new TraceWriteEventArgs("Serializer", "SerializeMDBCall - Exception", ex.ToString(), TraceLevel.Error));
                        }
                    }
                }

                // InnerXml includes the root, so for non-null input the result is at least the
                // empty MDBCall element.
                if (dom != null && dom.InnerXml != string.Empty)
                {
                    returnValue = dom.InnerXml;
                }

                if (dom != null)
                {
                    dom = null;
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Walks the properties the same way as SerializeMDBCall but under an MDBResponder root and
        /// without count lists. Service type and responder table enums are turned into numeric
        /// codes by GetSimpleEnumProperty.
        /// </summary>
        public string SerializeMDBResponder(object responderData)
        {
            string returnValue = string.Empty;
            XmlDocument dom = null;

            if (responderData != null)
            {
                dom = new XmlDocument();
                dom.PreserveWhitespace = false;
                dom.AppendChild(dom.CreateNode(XmlNodeType.Element, "MDBResponder", null));

                MemberInfo[] miA = responderData.GetType().GetMembers();

                foreach (MemberInfo mi in miA)
                {
                    if (mi.MemberType == MemberTypes.Property)
                    {
                        try
                        {
                            // Each enum is matched under two type names, and either name routes
                            // the property to the code mapping.
                            switch (((PropertyInfo)mi).PropertyType.Name)
                            {
                                case "String":
                                    GetSimpleProperty(responderData, mi, dom);
                                    break;
						     	case "Boolean":
                                    GetSimpleProperty(responderData, mi, dom);
                                    break;
                                case "ServiceTypes":
                                case "ENUM_SERVICE_TYPES":
                                    GetSimpleEnumProperty(responderData, mi, dom);
                                    break;
                                case "ResponderTable":
                                case "ENUM_RESPONDER_TABLE":
                                    GetSimpleEnumProperty(responderData, mi, dom);
                                    break;
                                default:
                                    // Other properties, including nested records, become an
                                    // element named after the property with one child element per
                                    // inner property.
                                    GetComplexProperty(responderData.GetType().GetProperty(mi.Name).GetValue(responderData, null), mi, "", dom);
                                    break;
                            }
                        }
                        catch (Exception ex)
                        {
                            _eventBoard.PostEvent(this, new TraceWriteEventArgs("Serializer", "SerializeMDBResponder - Exception", ex.ToString(), TraceLevel.Error));
                        }
                    }
                }

                if (dom != null && dom.InnerXml != string.Empty)
                {
                    returnValue = dom.InnerXml;
                }

                if (dom != null)
                {
                    dom = null;
                }
            }

            return returnValue;
        }


        #region DeSerialize Methods
        /// <summary>
        /// Rebuilds a SerMDBCall from XML laid out as SerializeMDBCall writes it; null or empty
        /// input returns a new default SerMDBCall. The properties of the target type drive the
        /// walk, so elements with no matching property are ignored and properties with no element
        /// keep their defaults.
        /// </summary>
        public SerMDBCall DeSerializeMDBCall(string callData)
        {
            SerMDBCall returnValue = new SerMDBCall();
			if( callData != null && callData != "" )
			{
				XmlDocument dom = new XmlDocument();
				// With no resolver, LoadXml does not fetch external DTDs or entities named in the
				// input.
				dom.XmlResolver = null;
				dom.PreserveWhitespace = false;
				// LoadXml sits outside the per-property try, so malformed XML throws XmlException
				// to the caller instead of being logged.
				dom.LoadXml(callData);

				// The set of fields comes from the SerMDBCall type, not from the elements present
				// in the XML.
				foreach (MemberInfo mi in returnValue.GetType().GetMembers())
				{
					if (mi.MemberType == MemberTypes.Property)
					{
						try
						{
							XmlNode node = null;

							switch (((PropertyInfo)mi).PropertyType.Name)
							{
								case "Boolean":
									{
										// XPath names are case-sensitive. The element is looked up
										// by the exact-case property name, then the upper-cased
										// one; if neither is found the property keeps its default.
										node = dom.DocumentElement.SelectSingleNode(mi.Name) ?? dom.DocumentElement.SelectSingleNode(mi.Name.ToUpper());

										if (node != null)
										{
											InflateObject(returnValue, node, mi.Name);
										}

										break;
									}

								case "String":
									{
										node = dom.DocumentElement.SelectSingleNode(mi.Name) ?? dom.DocumentElement.SelectSingleNode(mi.Name.ToUpper());

										if (node != null)
										{
											InflateObject(returnValue, node, mi.Name);
										}

										break;
									}

								case "Int64":
									{
										node = dom.DocumentElement.SelectSingleNode(mi.Name) ?? dom.DocumentElement.SelectSingleNode(mi.Name.ToUpper());

										// The count's Value attribute must parse as an Int64; a
										// non-numeric value throws FormatException, which is
										// logged, and this property is skipped. Only a positive
										// count starts the list rebuild.
										if (node != null && Convert.ToInt64(node.Attributes.GetNamedItem("Value").Value) > 0)
										{
											XmlNodeList nodeList = null;
											// The item element name comes from the first child,
											// and only children with that same name are read. A
											// positive count with no children leaves FirstChild
											// null, and the exception is logged.
											string nodeName = node.FirstChild.Name;

											// Matches on the element's real name upper-cased,
											// which works whether the exact-case or the
											// upper-cased lookup found it.
											switch (node.Name.ToUpper())
											{
												case "POUDISPCOUNT":
													{
														// Items go into the list instance the new SerMDBCall
														// already holds, which is fetched by property name
														// through reflection.
														SerMDBDispList list = (SerMDBDispList)returnValue.GetType().GetProperty("CallDispList").GetValue(returnValue, null);

														// The loop walks the selected nodes, not the count;
														// a count of 3 with two matching children adds two
														// items.
														if ((nodeList = node.SelectNodes(nodeName)).Count > 0)
														{
															for (int i = 0; i < nodeList.Count; i++)
															{
																using (Poudisp dispInfo = new Poudisp())
																{
																	// An empty memberName makes InflateObject fill every
																	// eligible property of the item from its upper-cased
																	// child elements.
																	InflateObject(dispInfo, nodeList[i], "");
																	list.Add(dispInfo);
																}
															}
														}

														break;
													}

												case "CALLLINKCOUNT":
													{
														SerMDBLinkList list = (SerMDBLinkList)returnValue.GetType().GetProperty("CallLinkList").GetValue(returnValue, null);

														if ((nodeList = node.SelectNodes(nodeName)).Count > 0)
														{
															for (int i = 0; i < nodeList.Count; i++)
															{
																using (Calllink linkInfo = new Calllink())
																{
																	InflateObject(linkInfo, nodeList[i], "");
																	list.Add(linkInfo);
																}
															}
														}

														break;
													}

												case "CALLLOCCOUNT":
													{
														SerMDBLocList list = (SerMDBLocList)returnValue.GetType().GetProperty("CallLocList").GetValue(returnValue, null);

														if ((nodeList = node.SelectNodes(nodeName)).Count > 0)
														{
															for (int i = 0; i < nodeList.Count; i++)
															{
																using (Callloc locationInfo = new Callloc())
																{
																	InflateObject(locationInfo, nodeList[i], "");
																	list.Add(locationInfo);
																}
															}
														}

														break;
													}

												case "CALLNARRCOUNT":
													{
														SerMDBNarrList list = (SerMDBNarrList)returnValue.GetType().GetProperty("CallNarrList").GetValue(returnValue, null);

														if ((nodeList = node.SelectNodes(nodeName)).Count > 0)
														{
															for (int i = 0; i < nodeList.Count; i++)
															{
																using (Callnarr narrativeInfo = new Callnarr())
																{
																	InflateObject(narrativeInfo, nodeList[i], "");
																	list.Add(narrativeInfo);
																}
															}
														}

														break;
													}
												case "CALLPRTYCOUNT":
													{
														SerMDBPrtyList list = (SerMDBPrtyList)returnValue.GetType().GetProperty("CallPrtyList").GetValue(returnValue, null);

														if ((nodeList = node.SelectNodes(nodeName)).Count > 0)
														{
															for (int i = 0; i < nodeList.Count; i++)
															{
																using (Callprty partyInfo = new Callprty())
																{
																	InflateObject(partyInfo, nodeList[i], "");
																	list.Add(partyInfo);
																}
															}
														}

														break;
													}

												case "CALLVEHCOUNT":
													{
														SerMDBVehList list = (SerMDBVehList)returnValue.GetType().GetProperty("CallVehList").GetValue(returnValue, null);

														if ((nodeList = node.SelectNodes(nodeName)).Count > 0)
														{
															for (int i = 0; i < nodeList.Count; i++)
															{
																using (Callveh vehicleInfo = new Callveh())
																{
																	InflateObject(vehicleInfo, nodeList[i], "");
																	list.Add(vehicleInfo);
																}
															}
														}

														break;
													}

												case "CALLPROTCOUNT":
													{
														SerMDBProtList list = (SerMDBProtList)returnValue.GetType().GetProperty("CallProtList").GetValue(returnValue, null);

														if ((nodeList = node.SelectNodes(nodeName)).Count > 0)
														{
															for (int i = 0; i < nodeList.Count; i++)
															{
																using (CallProt protocolInfo = new CallProt())
																{
																	InflateObject(protocolInfo, nodeList[i], "");
																	list.Add(protocolInfo);
																}
															}
														}

														break;
													}

												case "MPSCONTCOUNT":
													{
														SerMDBContList list = (SerMDBContList)returnValue.GetType().GetProperty("CallContList").GetValue(returnValue, null);

														if ((nodeList = node.SelectNodes(nodeName)).Count > 0)
														{
															for (int i = 0; i < nodeList.Count; i++)
															{
																using (MPSCont contactInfo = new MPSCont())
																{
																	InflateObject(contactInfo, nodeList[i], "");
																	list.Add(contactInfo);
																}
															}
														}

														break;
													}
											} //switch 

											//don't forget to release memory.
											if (nodeList != null)
											{
												nodeList = null;
											}
										}
										break;
									}

								// List properties are filled through their count elements above,
								// so their own branches do nothing.
								case "SerMDBDispList":
									break;
								case "SerMDBLinkList":
									break;
								case "SerMDBLocList":
									break;
								case "SerMDBNarrList":
									break;
								case "SerMDBPrtyList":
									break;
								case "SerMDBVehList":
									break;
								case "SerMDBProtList":
									break;
								case "SerMDBContList":
									break;
								default:
									{
										// Nested records are looked up only by the exact property
										// name, unlike the scalar branches.
										node = dom.DocumentElement.SelectSingleNode(mi.Name);

										object newObj = null;

										if (node != null)
										{
											// Only these three record element names produce an
											// object; for any other name newObj stays null.
											switch (node.Name.ToUpper())
											{
												case "CALLEMDREC":
													newObj = new CallEMD();
													break;
												case "OPENCALLREC":
													newObj = new OpenCall();
													break;
												case "DISPATCHREC":
													newObj = new Dispatch();
													break;
											}

											if (newObj != null)
											{
												InflateObject(newObj, node, "");
											}

											// The property named after the element is set even
											// when newObj is null, so an unrecognised element sets
											// that property to null. Here node.Name equals
											// mi.Name, because the lookup used mi.Name.
											returnValue.GetType().GetProperty(node.Name).SetValue(returnValue, newObj, null);

											if (newObj != null)
											{
												newObj = null;
											}
										}

										break;
									}
							}

							if (node != null)
							{
								node = null;
							}
						}
						catch (Exception ex)
						{
							// The trace message holds the full input string alongside the
							// exception text.
							_eventBoard.PostEvent(this, new TraceWriteEventArgs("Serializer", "DeSerializeMDBCall-CallData-" + callData + " - Exception", ex.ToString(),TraceLevel.Error));
						}
					}
				}

				if (dom != null)
				{
					dom = null;
				}
			}

            return returnValue;
        }

        /// <summary>
        /// Rebuilds a SerMDBResponder from XML. Null or empty input returns a new default instance,
        /// and malformed XML throws from LoadXml to the caller.
        /// </summary>
        public SerMDBResponder DeSerializeMDBResponder(string responderData)
        {
            SerMDBResponder returnValue = new SerMDBResponder();
			if( responderData != null && responderData != "") 
			{
				XmlDocument dom = new XmlDocument();
				dom.XmlResolver = null;
				dom.PreserveWhitespace = false;
				dom.LoadXml(responderData);

				foreach (MemberInfo mi in returnValue.GetType().GetMembers())
				{
					if (mi.MemberType == MemberTypes.Property)
					{
						try
						{
							XmlNode node = null;

							switch (((PropertyInfo)mi).PropertyType.Name)
							{
							    case "Boolean":
                                    // Scalar and enum properties are looked up only by the
                                    // upper-cased name. A missing element passes null to
                                    // InflateObject, which logs the exception that follows and
                                    // leaves the property at its default.
                                    node = dom.DocumentElement.SelectSingleNode(mi.Name.ToUpper());
                                    InflateObject(returnValue, node, mi.Name);
                                    break;
							    case "String":
                                    node = dom.DocumentElement.SelectSingleNode(mi.Name.ToUpper());
                                    InflateObject(returnValue, node, mi.Name);
                                    break;
                                case "ServiceTypes":
                                case "ENUM_SERVICE_TYPES":
                                    node = dom.DocumentElement.SelectSingleNode(mi.Name.ToUpper());
                                    // InflateObject turns the numeric Value back into the enum
                                    // member, chosen by the property's type.
                                    InflateObject(returnValue, node, mi.Name);
                                    break;
                                case "ResponderTable":
                                case "ENUM_RESPONDER_TABLE":
                                    node = dom.DocumentElement.SelectSingleNode(mi.Name.ToUpper());
                                    InflateObject(returnValue, node, mi.Name);
                                    break;
                                default:
                                    {
                                        // Nested records try the exact name first and then the
                                        // upper-cased one. If neither exists, node.Name throws,
                                        // and the catch logs it for this property.
                                        node = dom.DocumentElement.SelectSingleNode(mi.Name);

                                        if (node == null)
                                        {
                                            node = dom.DocumentElement.SelectSingleNode(mi.Name.ToUpper());
                                        }

                                        object newObj = null;

                                        // Only CURINFOREC and FIREINFOREC create an object; any
                                        // other element leaves the property untouched.
                                        switch (node.Name.ToUpper())
                                        {
                                            case "CURINFOREC":
                                                newObj = new Curinfo();
                                                break;
                                            case "FIREINFOREC":
                                                newObj = new Fireinfo();
                                                break;
                                        }

                                        if (newObj != null)
                                        {
                                            InflateObject(newObj, node, "");
                                            // The property is set only when an object was created,
                                            // unlike the call deserializer, which also assigns
                                            // null.
                                            returnValue.GetType().GetProperty(node.Name).SetValue(returnValue, newObj, null);
                                        }

                                        if (newObj != null)
                                        {
                                            newObj = null;
                                        }

                                        break;
                                    }
                            }

                            if (node != null)
                            {
                                node = null;
                            }
						}
						catch (Exception ex)
						{
							_eventBoard.PostEvent(this, new TraceWriteEventArgs("Serializer", "DeSerializeMDBResponder - Exception", ex.ToString(),TraceLevel.Error));
						}
					}
				}

				if (dom != null)
				{
					dom = null;
				}
			}

            return returnValue;
        }

		#endregion

		#region Helper Methods

        /// <summary>
        /// Writes an enum property as an element whose Value attribute is a numeric code picked
        /// from the enum's trimmed ToString text. Service types map Police to 1, Fire to 2, Ems to
        /// 4 and Tow to 8. Responder tables map CurInfo to 1 and FireInfo to 2, also accepting the
        /// en-prefixed and Rec-suffixed spellings. One code can stand for members of either enum,
        /// so the reader chooses by the property's type.
        /// </summary>
        private void GetSimpleEnumProperty(object obj, MemberInfo mem, XmlDocument dom)
        {
            if (obj != null && mem.MemberType == MemberTypes.Property)
            {
                XmlNode node = dom.CreateNode(XmlNodeType.Element, mem.Name, "");

                XmlAttribute prop = dom.CreateAttribute("Value");
                // The attribute is attached before its value is chosen, so an unmatched name
                // leaves it empty while the element is still appended.
                node.Attributes.SetNamedItem(prop);

                // Example: ServiceTypes.Fire gives the text Fire, so Value becomes 2, and
                // InflateObject reads that back as ServiceTypes.Fire. A null property value throws
                // at ToString before the element is appended, and the caller's catch logs it.
                switch (obj.GetType().GetProperty(mem.Name).GetValue(obj, null).ToString().Trim())
                {
                    case "enstPolice":
                    case "Police":
                        prop.Value = "1";
                        break;
                    case "enstFire":
                    case "Fire":
                        prop.Value = "2";
                        break;
                    case "enstEms":
                    case "Ems":
                        prop.Value = "4";
                        break;
                    case "enstTow":
                    case "Tow":
                        prop.Value = "8";
                        break;
                    case "enrrtCurInfo":
                    case "CurInfo":
                    case "CurInfoRec":
                        prop.Value = "1";
                        break;
                    case "enrrtFireInfo":
                    case "FireInfo":
                    case "FireInfoRec":
                        prop.Value = "2";
                        break;
                }

                dom.DocumentElement.AppendChild(node);

                if (prop != null)
                {
                    prop = null;
                }

                if (node != null)
                {
                    node = null;
                }
            }
        }

        /// <summary>
        /// Writes one root-level element named after the property, with its trimmed ToString text
        /// in a Value attribute. A null value throws before the element is appended, and the
        /// caller's catch logs it.
        /// </summary>
        private void GetSimpleProperty(object obj, MemberInfo mem, XmlDocument dom)
        {
            if (obj != null && mem.MemberType == MemberTypes.Property)
            {
                XmlNode node = dom.CreateNode(XmlNodeType.Element, mem.Name, "");

                XmlAttribute prop = dom.CreateAttribute("Value");
                node.Attributes.SetNamedItem(prop);

                // Booleans come out as True or False, which Convert.ToBoolean accepts when the XML
                // is read back.
                prop.Value = obj.GetType().GetProperty(mem.Name).GetValue(obj, null).ToString().Trim();
				dom.DocumentElement.AppendChild(node);

                if (prop != null)
                {
                    prop = null;
                }

                if (node != null)
                {
                    node = null;
                }
            }
        }

        /// <summary>
        /// Writes the public properties of obj as child elements under a new container element.
        /// With a nodeName, the container is named after the type of obj and goes inside the
        /// existing root-level element of that name; if that element is missing, parentNode2 is
        /// null and AppendChild throws to the caller. With an empty nodeName, the container is
        /// named after mem and goes under the root.
        /// </summary>
        private void GetComplexProperty(object obj, MemberInfo mem, string nodeName, XmlDocument dom)
        {
            if (obj != null && mem.MemberType == MemberTypes.Property)
            {
                XmlNode parentNode = null;

                if (!string.IsNullOrEmpty(nodeName))
                {
                    XmlNode parentNode2 = dom.DocumentElement.SelectSingleNode(nodeName);

                    parentNode = dom.CreateElement(obj.GetType().Name);

                    parentNode2.AppendChild(parentNode);
                }
                else
                {
                    parentNode = dom.CreateElement(mem.Name);
                    dom.DocumentElement.AppendChild(parentNode);
                }

                foreach (MemberInfo mi in obj.GetType().GetMembers())
                {
                    if (mi.MemberType == MemberTypes.Property)
                    {
                        // Skip properties starting with "t" and filler properties
                        if (mi.Name.Substring(0, 1) != "t"
                            && mi.Name.ToUpper() != "FILLER")
                        {
                            // Each property is guarded on its own, so a null value or a failing
                            // getter drops only that child element and logs the error. The t check
                            // compares case-sensitively, so it skips only names starting with a
                            // lowercase t.
                            try
                            {
                                XmlNode node = dom.CreateNode(XmlNodeType.Element, mi.Name, "");

                                XmlAttribute prop = dom.CreateAttribute("Value");
                                node.Attributes.SetNamedItem(prop);

                                // Values are plain trimmed ToString text; objects nested inside
                                // obj are not walked, so they appear as their ToString output.
                                prop.Value = obj.GetType().GetProperty(mi.Name).GetValue(obj, null).ToString().Trim();

                                parentNode.AppendChild(node);

                                if (prop != null)
                                {
                                    prop = null;
                                }

                                if (node != null)
                                {
                                    node = null;
                                }
                            }
                            catch (Exception ex)
                            {
                                _eventBoard.PostEvent(this, new TraceWriteEventArgs("Serializer", "GetComplexProperty - Exception", ex.ToString(), TraceLevel.Error));
                            }
                        }
                    }
                }

                if (parentNode != null)
                {
                    parentNode = null;
                }
            }
        }

        /// <summary>
        /// Copies XML values into obj through reflection. With an empty memberName, it fills every
        /// eligible property of obj from the child elements of node; otherwise it sets only the
        /// named property from node's own Value attribute, converting by the property's type name.
        /// </summary>
        private void InflateObject(object obj, XmlNode node, string memberName)
        {
            // If member name is "" then inflate every property in the object
            if (memberName == string.Empty)
            {
                foreach (MemberInfo mi in obj.GetType().GetMembers())
                {
                    // Skip properties starting with "t", filler and unused properties
                    if (mi.MemberType == MemberTypes.Property
                        && mi.Name.Substring(0, 1) != "t" 
                        && mi.Name.ToUpper() != "FILLER" 
                        && mi.Name.ToUpper() != "RECORDBUFFER"
                        && !mi.Name.ToUpper().Contains("NOTUSED"))
                    {
                        try
                        {
                            // Boolean properties are skipped in this mode, so nested records keep
                            // their default Booleans.
                            string propertyType = obj.GetType().GetProperty(mi.Name).PropertyType.Name;

							if (propertyType != "Boolean")
                            {
                                // The raw attribute string goes to the setter unconverted;
                                // MethodInfo.Invoke throws ArgumentException when the setter's
                                // parameter type cannot take a string, and the catch logs that.
                                MethodInfo prop = obj.GetType().GetMethod("set_" + mi.Name);

                                object[] args = new object[1];

                                // Children are matched by the upper-cased property name. A missing
                                // child or Value attribute throws NullReferenceException, and only
                                // that property is skipped.
                                args[0] = node.SelectSingleNode(mi.Name.ToUpper()).Attributes.GetNamedItem("Value").Value;

                                prop.Invoke(obj, args);
                            }

                        }
                        catch (Exception ex)
                        {
                            _eventBoard.PostEvent(this, new TraceWriteEventArgs("Serializer", "InflateObject(1) mi.Name-" + mi.Name + " Node-" + node.ToString() + " Exception-", ex.ToString(),TraceLevel.Error));
                        }
                    }
                }
            }
            else
            {
                try
                {
                    // In this mode, properties of any other type fall through with no assignment.
                    switch (obj.GetType().GetProperty(memberName).PropertyType.Name)
                    {
                        case "Boolean":
                            // Convert.ToBoolean accepts True or False in any letter case and
                            // throws FormatException on other text, which is logged.
                            obj.GetType().GetProperty(memberName).SetValue(obj, Convert.ToBoolean(node.Attributes.GetNamedItem("Value").Value), null);
                            break;
                        case "String":
                            obj.GetType().GetProperty(memberName).SetValue(obj, node.Attributes.GetNamedItem("Value").Value, null);
                            break;
                        case "ServiceTypes":
                        case "ENUM_SERVICE_TYPES":
                            // Codes 1, 2, 4 and 8 map back to Police, Fire, Ems and Tow; any other
                            // code leaves the property unchanged.
                            switch (node.Attributes.GetNamedItem("Value").Value)
                            {
                                case "1":
                                    obj.GetType().GetProperty(memberName).SetValue(obj, ServiceTypes.Police, null);
                                    break;
                                case "2":
                                    obj.GetType().GetProperty(memberName).SetValue(obj, ServiceTypes.Fire, null);
                                    break;
                                case "4":
                                    obj.GetType().GetProperty(memberName).SetValue(obj, ServiceTypes.Ems, null);
                                    break;
                                case "8":
                                    obj.GetType().GetProperty(memberName).SetValue(obj, ServiceTypes.Tow, null);
                                    break;
                            }
                            break;
                        case "ResponderTable":
                        case "ENUM_RESPONDER_TABLE":
                            // Codes 1 and 2 map back to enrrtCurInfo and enrrtFireInfo; any other
                            // code leaves the property unchanged.
                            switch (node.Attributes.GetNamedItem("Value").Value)
                            {
                                case "1":
                                    obj.GetType().GetProperty(memberName).SetValue(obj, ResponderTable.enrrtCurInfo, null);
                                    break;
                                case "2":
                                    obj.GetType().GetProperty(memberName).SetValue(obj, ResponderTable.enrrtFireInfo, null);
                                    break;
                            }
                            break;
                    }
                }
                catch (Exception ex)
                {
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("Serializer", "InflateObject(2)- MemberName-" + memberName + " - Exception-", ex.ToString(), TraceLevel.Error));
                }
            }
        }

		#endregion
		#endregion

		#region IDisposable Members

		/// <summary>
		/// Runs the managed release path, then tells the garbage collector that no finalization is
		/// needed for this instance.
		/// </summary>
		public void Dispose()
		{
            Dispose(true);
            GC.SuppressFinalize(this);
		}

        /// <summary>
        /// Only managed cleanup happens here. Dispose(false) does nothing and leaves _isDisposed
        /// false, so a later Dispose(true) still runs the release.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
			if (!_isDisposed)
			{
				if (disposing)
				{
					// Release managed resources
					if (_eventBoard != null)
					{
						_eventBoard = null;
					}

					_isDisposed = true;
				}
			}
		}

		#endregion
	}
}
