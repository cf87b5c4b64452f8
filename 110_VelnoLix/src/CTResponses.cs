/*
 * Loads recorded exchanges into the class's collections and builds two fixed text screens.
 * setArray is the entry point: it picks one loader by its WhichConversation value, and that loader
 * adds named fields of the class to peer0 and peer1, icnv0 and icnv1, or Convo in a fixed order.
 * The two session loaders wrap each field in a Conversation with a role label and the field's own
 * name, so the position of an entry in Convo gives its turn in the exchange. Both session loaders
 * start with the same thirteen CTHost and CTClient entries. Plate_Run_Screen and
 * Driver_Query_Screen each assemble a two-page screen of space-padded rows in a StringBuilder.
 */
using System.Text;


namespace VelnoLix
{
	public partial class CTResponses
	{
		/// <summary>
		/// Socket field at class scope, so every member of this partial class can reach the same
		/// socket instance.
		/// </summary>
		System.Net.Sockets.Socket tnListen;

		/// <summary>
		/// Dispatches to exactly one loader per enum value; the caller chooses which recorded
		/// exchange to load by passing the matching WhichConversation member. None of the loaders
		/// clear their target collections first, so what the collections hold after a second call
		/// depends on what they already held.
		/// </summary>
		private void setArray(WhichConversation whichConvo)
		{
			// Each case maps one enum member to one loader. A new conversation needs both a new
			// enum member and a new case here, or its value falls through to the default branch.
			switch (whichConvo)
			{
				case WhichConversation.wcPeer0andPeer1:
					AddPeer0andPeer1();
					break;
				case WhichConversation.wcInitialConversation:
					AddInitialConversation();
					break;
				case WhichConversation.wcCTSession_2008_04_16:
					AddCTSession_2008_04_16();
					break;
				case WhichConversation.wcCTSession_2009_03_04:
					AddCTSession_2009_03_04();
					break;
				// Any value without a case, including an unlisted enum value, leaves every
				// collection exactly as it was.
				default:
					break;
			}
		}

		#region RemoteStuff
		/// <summary>
		/// Fills two parallel sequences. peer0 gets the 42 fields peer0_0 through peer0_41 and
		/// peer1 gets the 57 fields peer1_0 through peer1_56, each in ascending index order.
		/// Because the two lists differ in length, code that walks them together by one shared
		/// index must stop at peer0's 42 entries or check each bound on its own.
		/// </summary>
		void AddPeer0andPeer1()
		{
			// Order matters: entry N of peer0 is peer0_N, so index 5 in the collection is the
			// field peer0_5. Inserting or skipping a field here shifts every later index by one.
			peer0.Add(peer0_0);
			peer0.Add(peer0_1);
			peer0.Add(peer0_2);
			peer0.Add(peer0_3);
			peer0.Add(peer0_4);
			peer0.Add(peer0_5);
			peer0.Add(peer0_6);
			peer0.Add(peer0_7);
			peer0.Add(peer0_8);
			peer0.Add(peer0_9);
			peer0.Add(peer0_10);
			peer0.Add(peer0_11);
			peer0.Add(peer0_12);
			peer0.Add(peer0_13);
			peer0.Add(peer0_14);
			peer0.Add(peer0_15);
			peer0.Add(peer0_16);
			peer0.Add(peer0_17);
			peer0.Add(peer0_18);
			peer0.Add(peer0_19);
			peer0.Add(peer0_20);
			peer0.Add(peer0_21);
			peer0.Add(peer0_22);
			peer0.Add(peer0_23);
			peer0.Add(peer0_24);
			peer0.Add(peer0_25);
			peer0.Add(peer0_26);
			peer0.Add(peer0_27);
			peer0.Add(peer0_28);
			peer0.Add(peer0_29);
			peer0.Add(peer0_30);
			peer0.Add(peer0_31);
			peer0.Add(peer0_32);
			peer0.Add(peer0_33);
			peer0.Add(peer0_34);
			peer0.Add(peer0_35);
			peer0.Add(peer0_36);
			peer0.Add(peer0_37);
			peer0.Add(peer0_38);
			peer0.Add(peer0_39);
			peer0.Add(peer0_40);
			peer0.Add(peer0_41);

			// Same scheme for the second side: entry N of peer1 is peer1_N, for N from 0 to 56.
			peer1.Add(peer1_0);
			peer1.Add(peer1_1);
			peer1.Add(peer1_2);
			peer1.Add(peer1_3);
			peer1.Add(peer1_4);
			peer1.Add(peer1_5);
			peer1.Add(peer1_6);
			peer1.Add(peer1_7);
			peer1.Add(peer1_8);
			peer1.Add(peer1_9);
			peer1.Add(peer1_10);
			peer1.Add(peer1_11);
			peer1.Add(peer1_12);
			peer1.Add(peer1_13);
			peer1.Add(peer1_14);
			peer1.Add(peer1_15);
			peer1.Add(peer1_16);
			peer1.Add(peer1_17);
			peer1.Add(peer1_18);
			peer1.Add(peer1_19);
			peer1.Add(peer1_20);
			peer1.Add(peer1_21);
			peer1.Add(peer1_22);
			peer1.Add(peer1_23);
			peer1.Add(peer1_24);
			peer1.Add(peer1_25);
			peer1.Add(peer1_26);
			peer1.Add(peer1_27);
			peer1.Add(peer1_28);
			peer1.Add(peer1_29);
			peer1.Add(peer1_30);
			peer1.Add(peer1_31);
			peer1.Add(peer1_32);
			peer1.Add(peer1_33);
			peer1.Add(peer1_34);
			peer1.Add(peer1_35);
			peer1.Add(peer1_36);
			peer1.Add(peer1_37);
			peer1.Add(peer1_38);
			peer1.Add(peer1_39);
			peer1.Add(peer1_40);
			peer1.Add(peer1_41);
			peer1.Add(peer1_42);
			peer1.Add(peer1_43);
			peer1.Add(peer1_44);
			peer1.Add(peer1_45);
			peer1.Add(peer1_46);
			peer1.Add(peer1_47);
			peer1.Add(peer1_48);
			peer1.Add(peer1_49);
			peer1.Add(peer1_50);
			peer1.Add(peer1_51);
			peer1.Add(peer1_52);
			peer1.Add(peer1_53);
			peer1.Add(peer1_54);
			peer1.Add(peer1_55);
			peer1.Add(peer1_56);

		}

		/// <summary>
		/// Fills icnv0 with the 8 fields icnv0_0 to icnv0_7 and icnv1 with the 11 fields icnv1_0 to
		/// icnv1_10, both in ascending index order, so the two lists also differ in length.
		/// </summary>
		void AddInitialConversation()
		{
			// Entry N of icnv0 is icnv0_N; keeping this order is what lets a reader use the
			// collection index as the field's suffix.
			icnv0.Add(icnv0_0);
			icnv0.Add(icnv0_1);
			icnv0.Add(icnv0_2);
			icnv0.Add(icnv0_3);
			icnv0.Add(icnv0_4);
			icnv0.Add(icnv0_5);
			icnv0.Add(icnv0_6);
			icnv0.Add(icnv0_7);

			// The icnv1 list runs three entries longer than icnv0, from index 0 through 10.
			icnv1.Add(icnv1_0);
			icnv1.Add(icnv1_1);
			icnv1.Add(icnv1_2);
			icnv1.Add(icnv1_3);
			icnv1.Add(icnv1_4);
			icnv1.Add(icnv1_5);
			icnv1.Add(icnv1_6);
			icnv1.Add(icnv1_7);
			icnv1.Add(icnv1_8);
			icnv1.Add(icnv1_9);
			icnv1.Add(icnv1_10);
		}

		/// <summary>
		/// Builds the 2009 session as one ordered list of 100 Conversation entries: 61 host fields,
		/// CTHost_0 to CTHost_60, and 39 client fields, CTClient_0 to CTClient_38. Within each role
		/// the indexes climb by one, but the roles do not strictly alternate, so a host or client
		/// may hold two or three turns in a row. The sequence in Convo is the only record of turn
		/// order.
		/// </summary>
		void AddCTSession_2009_03_04()
		{
			// Each entry passes a role label, the field itself, and the field's name as a string.
			// The name is typed by hand, so renaming a field without editing its matching string
			// leaves the two out of step.
			Convo.Add(new Conversation("Host", CTHost_0, "CTHost_0"));
			Convo.Add(new Conversation("Client", CTClient_0, "CTClient_0"));
			Convo.Add(new Conversation("Host", CTHost_1, "CTHost_1"));
			Convo.Add(new Conversation("Client", CTClient_1, "CTClient_1"));
			Convo.Add(new Conversation("Host", CTHost_2, "CTHost_2"));
			Convo.Add(new Conversation("Client", CTClient_2, "CTClient_2"));
			// First place where one side has two turns in a row: CTHost_3 and CTHost_4 are
			// adjacent, so code reading Convo cannot assume strict host/client alternation.
			Convo.Add(new Conversation("Host", CTHost_3, "CTHost_3"));
			Convo.Add(new Conversation("Host", CTHost_4, "CTHost_4"));
			Convo.Add(new Conversation("Client", CTClient_3, "CTClient_3"));
			Convo.Add(new Conversation("Host", CTHost_5, "CTHost_5"));
			Convo.Add(new Conversation("Host", CTHost_6, "CTHost_6"));
			Convo.Add(new Conversation("Client", CTClient_4, "CTClient_4"));
			// The first thirteen entries, ending with this one, match the opening of
			// AddCTSession_2008_04_16 field for field, so editing CTHost_0 to CTHost_6 or
			// CTClient_0 to CTClient_5 changes both sessions.
			Convo.Add(new Conversation("Client", CTClient_5, "CTClient_5"));
			Convo.Add(new Conversation("Host", CTHost_7, "CTHost_7"));
			Convo.Add(new Conversation("Client", CTClient_6, "CTClient_6"));
			Convo.Add(new Conversation("Client", CTClient_7, "CTClient_7"));
			Convo.Add(new Conversation("Host", CTHost_8, "CTHost_8"));
			Convo.Add(new Conversation("Client", CTClient_8, "CTClient_8"));
			Convo.Add(new Conversation("Client", CTClient_9, "CTClient_9"));
			Convo.Add(new Conversation("Host", CTHost_9, "CTHost_9"));
			Convo.Add(new Conversation("Client", CTClient_10, "CTClient_10"));
			Convo.Add(new Conversation("Client", CTClient_11, "CTClient_11"));
			Convo.Add(new Conversation("Host", CTHost_10, "CTHost_10"));
			Convo.Add(new Conversation("Client", CTClient_12, "CTClient_12"));
			Convo.Add(new Conversation("Host", CTHost_11, "CTHost_11"));
			Convo.Add(new Conversation("Host", CTHost_12, "CTHost_12"));
			Convo.Add(new Conversation("Host", CTHost_13, "CTHost_13"));
			Convo.Add(new Conversation("Client", CTClient_13, "CTClient_13"));
			Convo.Add(new Conversation("Host", CTHost_14, "CTHost_14"));
			Convo.Add(new Conversation("Host", CTHost_15, "CTHost_15"));
			Convo.Add(new Conversation("Client", CTClient_14, "CTClient_14"));
			Convo.Add(new Conversation("Host", CTHost_16, "CTHost_16"));
			Convo.Add(new Conversation("Client", CTClient_15, "CTClient_15"));
			Convo.Add(new Conversation("Host", CTHost_17, "CTHost_17"));
			Convo.Add(new Conversation("Client", CTClient_16, "CTClient_16"));
			Convo.Add(new Conversation("Host", CTHost_18, "CTHost_18"));
			Convo.Add(new Conversation("Client", CTClient_17, "CTClient_17"));
			Convo.Add(new Conversation("Host", CTHost_19, "CTHost_19"));
			Convo.Add(new Conversation("Host", CTHost_20, "CTHost_20"));
			Convo.Add(new Conversation("Client", CTClient_18, "CTClient_18"));
			Convo.Add(new Conversation("Host", CTHost_21, "CTHost_21"));
			Convo.Add(new Conversation("Host", CTHost_22, "CTHost_22"));
			Convo.Add(new Conversation("Client", CTClient_19, "CTClient_19"));
			Convo.Add(new Conversation("Client", CTClient_20, "CTClient_20"));
			// Client indexes are not tied to host indexes: by this point the host side is at 23
			// and the client side at 21, because earlier turns grouped unevenly.
			Convo.Add(new Conversation("Host", CTHost_23, "CTHost_23"));
			Convo.Add(new Conversation("Client", CTClient_21, "CTClient_21"));
			Convo.Add(new Conversation("Host", CTHost_24, "CTHost_24"));
			Convo.Add(new Conversation("Host", CTHost_25, "CTHost_25"));
			Convo.Add(new Conversation("Client", CTClient_22, "CTClient_22"));
			Convo.Add(new Conversation("Host", CTHost_26, "CTHost_26"));
			Convo.Add(new Conversation("Host", CTHost_27, "CTHost_27"));
			Convo.Add(new Conversation("Host", CTHost_28, "CTHost_28"));
			Convo.Add(new Conversation("Client", CTClient_23, "CTClient_23"));
			Convo.Add(new Conversation("Host", CTHost_29, "CTHost_29"));
			Convo.Add(new Conversation("Host", CTHost_30, "CTHost_30"));
			Convo.Add(new Conversation("Host", CTHost_31, "CTHost_31"));
			Convo.Add(new Conversation("Client", CTClient_24, "CTClient_24"));
			Convo.Add(new Conversation("Host", CTHost_32, "CTHost_32"));
			Convo.Add(new Conversation("Client", CTClient_25, "CTClient_25"));
			Convo.Add(new Conversation("Host", CTHost_33, "CTHost_33"));
			Convo.Add(new Conversation("Client", CTClient_26, "CTClient_26"));
			Convo.Add(new Conversation("Host", CTHost_34, "CTHost_34"));
			Convo.Add(new Conversation("Host", CTHost_35, "CTHost_35"));
			Convo.Add(new Conversation("Host", CTHost_36, "CTHost_36"));
			Convo.Add(new Conversation("Client", CTClient_27, "CTClient_27"));
			Convo.Add(new Conversation("Host", CTHost_37, "CTHost_37"));
			Convo.Add(new Conversation("Client", CTClient_28, "CTClient_28"));
			Convo.Add(new Conversation("Host", CTHost_38, "CTHost_38"));
			Convo.Add(new Conversation("Client", CTClient_29, "CTClient_29"));
			Convo.Add(new Conversation("Host", CTHost_39, "CTHost_39"));
			Convo.Add(new Conversation("Client", CTClient_30, "CTClient_30"));
			Convo.Add(new Conversation("Host", CTHost_40, "CTHost_40"));
			Convo.Add(new Conversation("Host", CTHost_41, "CTHost_41"));
			Convo.Add(new Conversation("Host", CTHost_42, "CTHost_42"));
			Convo.Add(new Conversation("Client", CTClient_31, "CTClient_31"));
			Convo.Add(new Conversation("Host", CTHost_43, "CTHost_43"));
			Convo.Add(new Conversation("Host", CTHost_44, "CTHost_44"));
			Convo.Add(new Conversation("Host", CTHost_45, "CTHost_45"));
			Convo.Add(new Conversation("Client", CTClient_32, "CTClient_32"));
			Convo.Add(new Conversation("Host", CTHost_46, "CTHost_46"));
			Convo.Add(new Conversation("Host", CTHost_47, "CTHost_47"));
			Convo.Add(new Conversation("Host", CTHost_48, "CTHost_48"));
			Convo.Add(new Conversation("Client", CTClient_33, "CTClient_33"));
			Convo.Add(new Conversation("Host", CTHost_49, "CTHost_49"));
			Convo.Add(new Conversation("Client", CTClient_34, "CTClient_34"));
			Convo.Add(new Conversation("Host", CTHost_50, "CTHost_50"));
			Convo.Add(new Conversation("Client", CTClient_35, "CTClient_35"));
			Convo.Add(new Conversation("Host", CTHost_51, "CTHost_51"));
			Convo.Add(new Conversation("Client", CTClient_36, "CTClient_36"));
			Convo.Add(new Conversation("Host", CTHost_52, "CTHost_52"));
			Convo.Add(new Conversation("Host", CTHost_53, "CTHost_53"));
			Convo.Add(new Conversation("Client", CTClient_37, "CTClient_37"));
			Convo.Add(new Conversation("Host", CTHost_54, "CTHost_54"));
			Convo.Add(new Conversation("Host", CTHost_55, "CTHost_55"));
			Convo.Add(new Conversation("Host", CTHost_56, "CTHost_56"));
			Convo.Add(new Conversation("Client", CTClient_38, "CTClient_38"));
			Convo.Add(new Conversation("Host", CTHost_57, "CTHost_57"));
			Convo.Add(new Conversation("Host", CTHost_58, "CTHost_58"));
			Convo.Add(new Conversation("Host", CTHost_59, "CTHost_59"));
			// The list ends with four host entries in a row, CTHost_57 to CTHost_60, after the
			// last client entry CTClient_38.
			Convo.Add(new Conversation("Host", CTHost_60, "CTHost_60"));
		}

		/// <summary>
		/// Builds the 2008 session as 112 Conversation entries: the same thirteen-entry opening as
		/// the 2009 session, then all 42 peer0 fields and all 57 peer1 fields interleaved. It reads
		/// the same peer0_N and peer1_N fields that AddPeer0andPeer1 puts into peer0 and peer1, so
		/// both paths share those fields.
		/// </summary>
		void AddCTSession_2008_04_16()
		{
			// Shared opening with the 2009 session: seven host entries, CTHost_0 to CTHost_6, and
			// six client entries, CTClient_0 to CTClient_5, in the same order and with capitalized
			// labels.
			Convo.Add(new Conversation("Host", CTHost_0, "CTHost_0"));
			Convo.Add(new Conversation("Client", CTClient_0, "CTClient_0"));
			Convo.Add(new Conversation("Host", CTHost_1, "CTHost_1"));
			Convo.Add(new Conversation("Client", CTClient_1, "CTClient_1"));
			Convo.Add(new Conversation("Host", CTHost_2, "CTHost_2"));
			Convo.Add(new Conversation("Client", CTClient_2, "CTClient_2"));
			Convo.Add(new Conversation("Host", CTHost_3, "CTHost_3"));
			Convo.Add(new Conversation("Host", CTHost_4, "CTHost_4"));
			Convo.Add(new Conversation("Client", CTClient_3, "CTClient_3"));
			Convo.Add(new Conversation("Host", CTHost_5, "CTHost_5"));
			Convo.Add(new Conversation("Host", CTHost_6, "CTHost_6"));
			Convo.Add(new Conversation("Client", CTClient_4, "CTClient_4"));
			Convo.Add(new Conversation("Client", CTClient_5, "CTClient_5"));
			// From here on, peer0 fields are labelled "client" and peer1 fields "host", written in
			// lowercase, so these labels are not identical strings to the "Client" and "Host"
			// labels above. Each side's indexes still rise by one, so peer0_0 to peer0_41 and
			// peer1_0 to peer1_56 each appear once, in order.
			Convo.Add(new Conversation("client", peer0_0, "peer0_0"));
			Convo.Add(new Conversation("host", peer1_0, "peer1_0"));
			Convo.Add(new Conversation("client", peer0_1, "peer0_1"));
			// As in the 2009 list, turns can repeat; here peer0_1 and peer0_2 are consecutive
			// client entries before the next host entry.
			Convo.Add(new Conversation("client", peer0_2, "peer0_2"));
			Convo.Add(new Conversation("host", peer1_1, "peer1_1"));
			Convo.Add(new Conversation("client", peer0_3, "peer0_3"));
			Convo.Add(new Conversation("client", peer0_4, "peer0_4"));
			Convo.Add(new Conversation("host", peer1_2, "peer1_2"));
			Convo.Add(new Conversation("client", peer0_5, "peer0_5"));
			Convo.Add(new Conversation("client", peer0_6, "peer0_6"));
			Convo.Add(new Conversation("host", peer1_3, "peer1_3"));
			Convo.Add(new Conversation("client", peer0_7, "peer0_7"));
			Convo.Add(new Conversation("host", peer1_4, "peer1_4"));
			Convo.Add(new Conversation("host", peer1_5, "peer1_5"));
			Convo.Add(new Conversation("client", peer0_8, "peer0_8"));
			Convo.Add(new Conversation("host", peer1_6, "peer1_6"));
			Convo.Add(new Conversation("host", peer1_7, "peer1_7"));
			Convo.Add(new Conversation("client", peer0_9, "peer0_9"));
			Convo.Add(new Conversation("host", peer1_8, "peer1_8"));
			Convo.Add(new Conversation("client", peer0_10, "peer0_10"));
			Convo.Add(new Conversation("host", peer1_9, "peer1_9"));
			Convo.Add(new Conversation("client", peer0_11, "peer0_11"));
			Convo.Add(new Conversation("host", peer1_10, "peer1_10"));
			Convo.Add(new Conversation("host", peer1_11, "peer1_11"));
			Convo.Add(new Conversation("host", peer1_12, "peer1_12"));
			Convo.Add(new Conversation("client", peer0_12, "peer0_12"));
			Convo.Add(new Conversation("host", peer1_13, "peer1_13"));
			Convo.Add(new Conversation("client", peer0_13, "peer0_13"));
			Convo.Add(new Conversation("host", peer1_14, "peer1_14"));
			Convo.Add(new Conversation("client", peer0_14, "peer0_14"));
			Convo.Add(new Conversation("host", peer1_15, "peer1_15"));
			Convo.Add(new Conversation("client", peer0_15, "peer0_15"));
			Convo.Add(new Conversation("host", peer1_16, "peer1_16"));
			Convo.Add(new Conversation("client", peer0_16, "peer0_16"));
			Convo.Add(new Conversation("host", peer1_17, "peer1_17"));
			// A run of three host turns, peer1_17 to peer1_19, comes before the next client turn.
			Convo.Add(new Conversation("host", peer1_18, "peer1_18"));
			Convo.Add(new Conversation("host", peer1_19, "peer1_19"));
			Convo.Add(new Conversation("client", peer0_17, "peer0_17"));
			Convo.Add(new Conversation("host", peer1_20, "peer1_20"));
			Convo.Add(new Conversation("client", peer0_18, "peer0_18"));
			Convo.Add(new Conversation("host", peer1_21, "peer1_21"));
			Convo.Add(new Conversation("client", peer0_19, "peer0_19"));
			Convo.Add(new Conversation("host", peer1_22, "peer1_22"));
			Convo.Add(new Conversation("host", peer1_23, "peer1_23"));
			Convo.Add(new Conversation("host", peer1_24, "peer1_24"));
			Convo.Add(new Conversation("client", peer0_20, "peer0_20"));
			Convo.Add(new Conversation("host", peer1_25, "peer1_25"));
			Convo.Add(new Conversation("client", peer0_21, "peer0_21"));
			Convo.Add(new Conversation("host", peer1_26, "peer1_26"));
			Convo.Add(new Conversation("client", peer0_22, "peer0_22"));
			Convo.Add(new Conversation("host", peer1_27, "peer1_27"));
			Convo.Add(new Conversation("client", peer0_23, "peer0_23"));
			Convo.Add(new Conversation("host", peer1_28, "peer1_28"));
			Convo.Add(new Conversation("client", peer0_24, "peer0_24"));
			Convo.Add(new Conversation("host", peer1_29, "peer1_29"));
			Convo.Add(new Conversation("host", peer1_30, "peer1_30"));
			Convo.Add(new Conversation("client", peer0_25, "peer0_25"));
			Convo.Add(new Conversation("host", peer1_31, "peer1_31"));
			Convo.Add(new Conversation("client", peer0_26, "peer0_26"));
			Convo.Add(new Conversation("host", peer1_32, "peer1_32"));
			Convo.Add(new Conversation("host", peer1_33, "peer1_33"));
			Convo.Add(new Conversation("client", peer0_27, "peer0_27"));
			Convo.Add(new Conversation("host", peer1_34, "peer1_34"));
			Convo.Add(new Conversation("host", peer1_35, "peer1_35"));
			Convo.Add(new Conversation("host", peer1_36, "peer1_36"));
			Convo.Add(new Conversation("client", peer0_28, "peer0_28"));
			Convo.Add(new Conversation("host", peer1_37, "peer1_37"));
			Convo.Add(new Conversation("client", peer0_29, "peer0_29"));
			Convo.Add(new Conversation("host", peer1_38, "peer1_38"));
			Convo.Add(new Conversation("host", peer1_39, "peer1_39"));
			Convo.Add(new Conversation("client", peer0_30, "peer0_30"));
			Convo.Add(new Conversation("host", peer1_40, "peer1_40"));
			Convo.Add(new Conversation("client", peer0_31, "peer0_31"));
			Convo.Add(new Conversation("host", peer1_41, "peer1_41"));
			Convo.Add(new Conversation("client", peer0_32, "peer0_32"));
			Convo.Add(new Conversation("host", peer1_42, "peer1_42"));
			Convo.Add(new Conversation("host", peer1_43, "peer1_43"));
			Convo.Add(new Conversation("host", peer1_44, "peer1_44"));
			Convo.Add(new Conversation("client", peer0_33, "peer0_33"));
			Convo.Add(new Conversation("host", peer1_45, "peer1_45"));
			Convo.Add(new Conversation("client", peer0_34, "peer0_34"));
			Convo.Add(new Conversation("host", peer1_46, "peer1_46"));
			Convo.Add(new Conversation("client", peer0_35, "peer0_35"));
			Convo.Add(new Conversation("host", peer1_47, "peer1_47"));
			Convo.Add(new Conversation("client", peer0_36, "peer0_36"));
			Convo.Add(new Conversation("host", peer1_48, "peer1_48"));
			Convo.Add(new Conversation("client", peer0_37, "peer0_37"));
			Convo.Add(new Conversation("host", peer1_49, "peer1_49"));
			Convo.Add(new Conversation("client", peer0_38, "peer0_38"));
			Convo.Add(new Conversation("host", peer1_50, "peer1_50"));
			Convo.Add(new Conversation("host", peer1_51, "peer1_51"));
			Convo.Add(new Conversation("host", peer1_52, "peer1_52"));
			Convo.Add(new Conversation("client", peer0_39, "peer0_39"));
			Convo.Add(new Conversation("host", peer1_53, "peer1_53"));
			Convo.Add(new Conversation("client", peer0_40, "peer0_40"));
			Convo.Add(new Conversation("host", peer1_54, "peer1_54"));
			Convo.Add(new Conversation("client", peer0_41, "peer0_41"));
			Convo.Add(new Conversation("host", peer1_55, "peer1_55"));
			// The session closes on two host entries, peer1_55 and peer1_56, which makes the peer1
			// total 57 against 42 for peer0.
			Convo.Add(new Conversation("host", peer1_56, "peer1_56"));
		}

		#endregion

		/// <summary>
		/// Assembles a two-page plate-inquiry screen, row by row, with AppendLine, which ends each
		/// row with Environment.NewLine. Each row's text is padded with trailing spaces, and
		/// columns line up only by character position, so editing a value means keeping its length
		/// or re-padding the row.
		/// </summary>
		private void Plate_Run_Screen()
		{
			// Rows are added in display order; the builder's final text is the two pages joined
			// top to bottom.
			StringBuilder sb = new StringBuilder();
			// Page header row. TIME, DATE and PAGE sit at fixed offsets, so a value with a
			// different width pushes every later field on the row out of alignment.
			sb.AppendLine("          TERMINAL P0M6                 TIME 11:31   DATE 04/16/08     PAGE  1  ");
			sb.AppendLine("                                                                                ");
			sb.AppendLine(" QUERY SENT TO NCIC: YES / NLETS: NO                                            ");
			sb.AppendLine("                                                                                ");
			sb.AppendLine(" COLLECT PERSON/VEHICLE INFORMATION                           ORI   FILE MSGNO  ");
			// Field placement is by column, so the result text on the right stays under the result
			// header from the row above only while the name and date keep their widths.
			sb.AppendLine(" NAME  EXAMPLO,CASEY E OR             19700101  F         NO HITS               ");
			sb.AppendLine(" REG 123ABC        CT                                     NO HITS               ");
			sb.AppendLine(" VIN 1XXXX00000X000000                                    NO HITS               ");
			sb.AppendLine("                                                                                ");
			sb.AppendLine(" PRAWN REARREST WARRANT INFORMATION                                             ");
			sb.AppendLine(" NO RECORD FOUND                                                                ");
			sb.AppendLine("                                                                                ");
			sb.AppendLine("                                                                                ");
			sb.AppendLine(" COLLECT RECENT INQUIRY INFORMATION                OPER       ORI   DATE   TIME ");
			sb.AppendLine(" REG 123ABC        CT                                     NO HITS               ");
			sb.AppendLine("                                                                                ");
			sb.AppendLine(" MOTOR VEHICLE INFORMATION                                                      ");
			sb.AppendLine("                                                                                ");
			sb.AppendLine("                                                                                ");
			sb.AppendLine("                                                                                ");
			sb.AppendLine("                                                                                ");
			sb.AppendLine("                                                                                ");
			// Prompt row ending page 1, which is the 23rd row appended. Two blank rows follow
			// before the page 2 header, while Driver_Query_Screen has only one, so the two screens
			// place page 2 at different row offsets.
			sb.AppendLine(" P/N      PRESS ENTER FOR NEXT PAGE                                             ");
			sb.AppendLine("                                                                                ");
			sb.AppendLine("                                                                                ");
			// Page 2 header, in the same layout as the first, with only the PAGE number changed.
			sb.AppendLine("          TERMINAL P0M6                 TIME 11:31   DATE 04/16/08     PAGE  2  ");
			// Detail rows for the record on page 2 pack several labelled values into each row at
			// fixed columns; changing the length of one value shifts the labels that follow it.
			sb.AppendLine(" REG 123ABC      CLASS 01                  EXP DATE 091203   TRANS DATE 071130  ");
			sb.AppendLine(" SUB     TITLE Y   TAXTN 027   TWO PLATES                                       ");
			sb.AppendLine(" EXAMPLO CASEY E OR       1 ELM GROVE RD        ANYTOWN          CT             ");
			sb.AppendLine(" DOB 700101   SEX F   EXAMPLO ALEX J                                            ");
			sb.AppendLine(" VIN 1XXXX00000X000000   YEAR 06   MAKE HOND    MODEL ODYSSEY    STYLE ST WAG   ");
			sb.AppendLine(" COLOR GRY       LTWGT          GRWGT                                           ");
			sb.AppendLine("                                                                                ");
			// End marker row. The blank rows after it pad the screen out, for 49 rows in total
			// from this method.
			sb.AppendLine("          END OF INQUIRY                                                        ");
			sb.AppendLine("                                                                                ");
			sb.AppendLine("                                                                                ");
			sb.AppendLine("                                                                                ");
			sb.AppendLine("                                                                                ");
			sb.AppendLine("                                                                                ");
			sb.AppendLine("                                                                                ");
			sb.AppendLine("                                                                                ");
			sb.AppendLine("                                                                                ");
			sb.AppendLine("                                                                                ");
			sb.AppendLine("                                                                                ");
			sb.AppendLine("                                                                                ");
			sb.AppendLine("                                                                                ");
			sb.AppendLine("                                                                                ");
			sb.AppendLine("                                                                                ");
			sb.AppendLine("                                                                                ");
		}

		/// <summary>
		/// Assembles a two-page driver-inquiry screen in the same row-by-row, space-padded layout
		/// as Plate_Run_Screen. Its 48 rows differ in content and in page-break spacing, so offsets
		/// taken from one screen do not carry over to the other.
		/// </summary>
		private void Driver_Query_Screen()
		{
			StringBuilder sb = new StringBuilder();
			
			// Same header layout as the plate screen, with its own TIME value; the fixed column
			// positions rules for the plate screen apply here too.
			sb.AppendLine("          TERMINAL P0M6                 TIME 11:36   DATE 04/16/08     PAGE  1  ");
			sb.AppendLine("                                                                                ");
			sb.AppendLine(" QUERY SENT TO NCIC: YES / NLETS: NO                                            ");
			sb.AppendLine("                                                                                ");
			sb.AppendLine(" COLLECT PERSON/VEHICLE INFORMATION                           ORI   FILE MSGNO  ");
			sb.AppendLine(" NAME  EXAMPLO,ALEX                   19700202            NO HITS               ");
			sb.AppendLine(" OLN 000000000                                            NO HITS               ");
			sb.AppendLine("                                                                                ");
			sb.AppendLine("                                                                                ");
			// This row takes the place of the plate screen's two-row block: a one-row message
			// followed by blank rows, keeping the later section header near the same row position.
			sb.AppendLine(" NO PRAWN CONNECTION                                                            ");
			sb.AppendLine("                                                                                ");
			sb.AppendLine("                                                                                ");
			sb.AppendLine(" COLLECT RECENT INQUIRY INFORMATION                OPER       ORI   DATE   TIME ");
			sb.AppendLine(" NAME  EXAMPLO,ALEX                   19700202            NO HITS               ");
			sb.AppendLine("                                                                                ");
			sb.AppendLine(" MOTOR VEHICLE INFORMATION                                                      ");
			sb.AppendLine("                                                                                ");
			sb.AppendLine("                                                                                ");
			sb.AppendLine("                                                                                ");
			sb.AppendLine("                                                                                ");
			sb.AppendLine("                                                                                ");
			sb.AppendLine("                                                                                ");
			// Prompt row ending page 1, again the 23rd row; here a single blank row separates it
			// from the page 2 header.
			sb.AppendLine(" P/N      PRESS ENTER FOR NEXT PAGE                                             ");
			sb.AppendLine("                                                                                ");
			// Page 2 header for the driver screen; it is one row earlier than the plate screen's
			// page 2 header because of the single blank row above it.
			sb.AppendLine("          TERMINAL P0M6                 TIME 11:36   DATE 04/16/08     PAGE  2  ");
			// Licence detail rows for page 2 use fixed columns like the plate detail rows; EXP
			// DATE here is written with eight digits, while the plate screen writes its dates with
			// six.
			sb.AppendLine(" OLN CT 000000000                 CLASS 2M     VALID        EXP DATE 20090921   ");
			sb.AppendLine(" DUPS 00   ENDORS         RESTR                                  RENEW          ");
			sb.AppendLine(" CDL NONE ISSUED  PPTP NONE ISSUED                   ORGAN DNR                  ");
			sb.AppendLine(" EXAMPLO ALEX J                      DOB 19700202  SEX M HGT 511 EYE BRO        ");
			sb.AppendLine(" MAIL 1 ELM GROVE RD       ANYTOWN         CT 00000                             ");
			sb.AppendLine(" RESD                                                                           ");
			sb.AppendLine("                                                                                ");
			// End marker row, followed by blank rows that fill the screen out to its 48 rows.
			sb.AppendLine("          END OF INQUIRY                                                        ");
			sb.AppendLine("                                                                                ");
			sb.AppendLine("                                                                                ");
			sb.AppendLine("                                                                                ");
			sb.AppendLine("                                                                                ");
			sb.AppendLine("                                                                                ");
			sb.AppendLine("                                                                                ");
			sb.AppendLine("                                                                                ");
			sb.AppendLine("                                                                                ");
			sb.AppendLine("                                                                                ");
			sb.AppendLine("                                                                                ");
			sb.AppendLine("                                                                                ");
			sb.AppendLine("                                                                                ");
			sb.AppendLine("                                                                                ");
			sb.AppendLine("                                                                                ");
			sb.AppendLine("                                                                                ");
		}
	}
}
