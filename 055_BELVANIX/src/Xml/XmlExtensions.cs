using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.XPath;
using System.IO;
using System.Text.RegularExpressions;

namespace BELVANIX.Xml
{
    /// <summary>
    /// The protected constructor lets the exception round-trip through runtime serialization, which
    /// the attribute alone does not give an Exception subclass.
    /// </summary>
    [Serializable]
    public class XmlExtensionException : Exception
    {
        public XmlExtensionException() { }
        public XmlExtensionException(string message) : base(message) { }
        public XmlExtensionException(string message, Exception inner) : base(message, inner) { }
        protected XmlExtensionException(
        System.Runtime.Serialization.SerializationInfo info,
        System.Runtime.Serialization.StreamingContext context)
            : base(info, context) { }
    }

    /// <summary>
    /// Helper Xml Functions
    /// </summary>
    public static class XmlExtensions
    {
        /// <summary>
        /// Returns the longest branch that is a string prefix of comparableValue, or "" when none
        /// is. For "a/b/c" with {"a", "a/b", "x"} the result is "a/b". The test is by characters,
        /// not path steps, so "Stmt" also matches "Stmts/x". On equal lengths the first in array
        /// order wins.
        /// </summary>
        public static string GetMaxCorrelation(this string comparableValue, string[] branches)
        {
            var correlativeBranches = branches.Where(branch => comparableValue.StartsWith(branch));
            string maxCorrelation = "";
            int maxLength = 0;

            foreach (var branch in correlativeBranches)
            {
                if (branch.Length > maxLength)
                {
                    maxCorrelation = branch;
                    maxLength = branch.Length;
                }
            }

            return maxCorrelation;
        }

        /// <summary>
        /// Gets an inclusive the node lying on the xpath provided between the descendant and the ancestor
        /// </summary>
        /// <param name="descendant">The child node (exclusive)</param>
        /// <param name="ancestor">The ancestor node (inclusive)</param>
        /// <param name="xpath">The path of the node to look for</param>
        /// <returns>the specified node</returns>
        public static XmlNode GetSpecifiedIntermediate(this XmlNode descendant, XmlNode ancestor, string xpath, XmlNamespaceManager nm = null)
        {
            // some obvious ways to quickly bail out
            if (descendant == null || ancestor == null || string.IsNullOrEmpty(xpath))
                return null;
            var evaluatedNodes = default(XmlNodeList);
            // Parents are found with XPath ".." rather than ParentNode, because ".." of an
            // attribute gives its owner element while ParentNode of an attribute is null.
            var getParentNode = default(Func<string, XmlNode, XmlNode>);
            if (nm == null)
            {
                getParentNode = (x, node) => node.SelectSingleNode(x);
                evaluatedNodes = ancestor.SelectNodes(xpath);
            }
            else
            {
                getParentNode = (x, node) => node.SelectSingleNode(x, nm);
                evaluatedNodes = ancestor.SelectNodes(xpath, nm);
            }

            // matching nodes cache for O(1) probing
            if (evaluatedNodes.Count == 0)
                return null;
            // The matches are copied once so every step of the upward walk tests against the same
            // set.
            var matchingNodes = new List<XmlNode>();
            foreach (XmlNode node in evaluatedNodes)
            {
                matchingNodes.Add(node);
            }

            // start at the child node
            int state = 0;
            var parent = getParentNode("..", descendant);
            var answerCandidate = default(XmlNode);
            // A descendant that itself matches is its own answer.
            if (matchingNodes.Contains(descendant))
                return descendant;
            // State 0 looks for the nearest matching node above descendant. Once one is found
            // (state 1), it is returned only when the walk later meets ancestor as a parent, which
            // proves ancestor lies above it. Later matches further up are ignored.
            while (descendant != null)
            {
                // evaluate ascendant
                if (state == 0 && matchingNodes.Contains(parent))
                {
                    state = 1;
                    answerCandidate = parent;
                }
                else if (state == 1 && parent == ancestor)
                {
                    return answerCandidate;
                }
                descendant = parent;
                if (descendant != null) parent = getParentNode("..", descendant);
            }
            // Reached when no match lies above descendant, or when the walk passes the top without
            // meeting ancestor.
            return null;
        }


        /// <summary>
        /// Returns the node on the way up from descendant whose parent is ancestor, the direct
        /// child of ancestor on that line. For a/b/c with ancestor a and descendant c, the result
        /// is b. The result is null when descendant equals ancestor, when either is null, or when
        /// ancestor is not above descendant.
        /// </summary>
        public static XmlNode GetBranch(this XmlNode descendant, XmlNode ancestor, XmlNamespaceManager nm = null)
        {
            if (descendant == ancestor ||
                descendant == null ||
                ancestor == null)
                return null;
            var getParentNode = default(Func<string, XmlNode, XmlNode>);
            if (nm == null)
                getParentNode = (xpath, node) => node.SelectSingleNode(xpath);
            else
                getParentNode = (xpath, node) => node.SelectSingleNode(xpath, nm);
            while (descendant != null && getParentNode("..", descendant) != ancestor)
            {
                descendant = getParentNode("..", descendant);
            }
            return descendant;
        }

        public static XmlNode GetMaximallyExtantNodeAlongPath(this XmlNode root, string xpath, XmlNamespaceManager nm, out string remainingPath)
        {
            remainingPath = null;
            if (root == null || string.IsNullOrEmpty(xpath))
                return null;
            // Steps are matched one at a time across all nodes selected so far. An empty step,
            // from a leading '/' or "//", selects nothing, so the walk stops there.
            var path = xpath.Split('/');
            var curNode = root;
            var curNodes = new List<XmlNode> { curNode };
            for (int i = 0; i < path.Length; i++)
            {
                var nextNodes = new List<XmlNode>();
                for (int j = 0; j < curNodes.Count; j++)
                {
                    var node = curNodes[j];
                    if (node != null && !string.IsNullOrEmpty(path[i]))
                    {
                        var results = node.SelectNodes(path[i], nm);
                        foreach (XmlNode newNode in results)
                        {
                            nextNodes.Add(newNode);
                        }
                    }
                }
                // At the first step with no match, the unmatched steps are joined back as
                // remainingPath. For "a/b/c" where only a/b exists, the first b is returned with
                // "c" remaining.
                if (nextNodes.Count == 0)
                {
                    remainingPath = string.Join("/", path.Skip(i).ToArray());
                    return curNodes[0];
                }
                else
                    curNodes = nextNodes;
            }
            // A fully matched path returns the first deepest match and leaves remainingPath
            // null.
            return curNodes[0];
        }

        /// <summary>
        /// Creates a new branch point.  The behavior is undefined
        /// if a context node's BranchPathFromRoot may not be the same as the current branch
        /// </summary>
        /// <param name="context"></param>
        /// <param name="xpath"></param>
        /// <param name="nm"></param>
        /// <returns></returns>
        public static XmlNode CreateNewBranch(this XmlNode context, XPath xpath, XmlNamespaceManager nm = null)
        {
            var path = xpath.Path.Split('/');
            var index = 0;

            var doc = context as XmlDocument;
            // When context is a document whose root element is named by the first step, that
            // element is reused instead of creating a second root. A leading '/' is skipped.
            if (doc != null && doc.DocumentElement != null && doc.DocumentElement.Name == path[0])
            {
                context = doc.DocumentElement;
                index = 1;
            }
            else if (string.IsNullOrEmpty(path[0]))
                index = 1;
            // Every remaining step gets a brand-new node even if one with that name exists. This
            // is what starts a fresh repeated branch: "Stmts/Stmt" appends a new Stmts holding a
            // new Stmt.
            for (int i = index; i < path.Length; i++)
            {
                context = context.CreateNewNode(new XPath(path[i]), nm);
            }
            return context;
        }

        public static string PrettyPrintXml(this XmlDocument document)
        {
            if (document == null)
                return null;
            var Result = "";
            var mStream = new MemoryStream();
            var writer = new XmlTextWriter(mStream, System.Text.Encoding.Unicode);
            try
            {
                // If writing throws an XmlException, the result stays the empty string. A null
                // document gives null.
                writer.Formatting = Formatting.Indented;
                document.WriteContentTo(writer);
                // Flush so buffered output reaches the stream before it is read.
                writer.Flush();
                mStream.Flush();
                // Rewind, or ReadToEnd starts at the end and returns nothing.
                mStream.Position = 0;
                var sReader = new StreamReader(mStream);
                Result = sReader.ReadToEnd();
            }
            catch (XmlException)
            {
            }
            mStream.Close();
            writer.Close();
            return Result;
        }

        /// <summary>
        /// Goes through the xpath given and creates any node not already present, and then traverses 
        /// the Xml tree until it either hits a leaf, of a node described by a node attribute to retrieve the value from
        /// </summary>
        /// <param name="context">The context node</param>
        /// <param name="xpath">The xpath of </param>
        /// <returns></returns>
        public static XmlNode CreateNewNode(this XmlNode context, XPath xpath, XmlNamespaceManager nm = null)
        {
            // Forces a new node even where a matching one exists. It does this by adding a
            // predicate on a marker attribute with a fresh GUID value, which no existing node can
            // satisfy. GetOrCreateNode then misses the lookup on the last step and creates it.
            // Earlier steps are still reused when present.
            if (xpath == null)
                return null;

            // Generate a random value so we don't get an existing node
            var path = xpath.Path;
            String predicate = "laksdjflksajdflksjadflkajsdf";
            String value = System.Guid.NewGuid().ToString();

            if (path.EndsWith("]"))
            {
                var reg = new Regex(@"\[([^\[\]]+)\]$");
                var match = reg.Match(xpath.Path);
                // A trailing predicate is kept and combined with the marker. "x[@t='1']" becomes
                // "x[@<marker>='<guid>' and @t='1']", so the created node also gets t="1".
                if (match.Success)
                {
                    string trimmed = match.Groups[0].Value.Trim(new char[] { '[', ']' });
                    path = string.Format("{0}[{1} and {2}]", path.Substring(0, match.Index),
                        string.Format("@{0}='{1}'", predicate, value), trimmed);
                }
                else
                {
                    path = string.Format("{0}[{1}]", path, string.Format("@{0}='{1}'", predicate, value));
                }
            }
            else
            {
                path = string.Format("{0}[{1}]", path, string.Format("@{0}='{1}'", predicate, value));
            }

            // Create the node
            var ret = context.GetOrCreateNode(new XPath(path), nm);
            // Removes the marker so only the caller's predicate values remain on the new node.
            ret.Attributes.RemoveNamedItem(predicate);
            return ret;
        }


        /// <summary>
        /// Goes through the xpath given and traverses the Xml tree until it either hits a leaf,
        /// of a node described by a node attribute; then it creates the rest of the nodes.
        /// </summary>
        /// <param name="context">The context node</param>
        /// <param name="xpath">The xpath of </param>
        /// <returns></returns>
        public static XmlNode GetOrCreateNode(this XmlNode context, string xpath, XmlNamespaceManager nm = null)
        {
            return context.GetOrCreateNode(new XPath(xpath), nm);
        }
        /// <summary>
        /// Helper method for string that implements a string split algorithm that considers
        /// whether an 'and' is within quotes to be part of the query string.
        /// </summary>
        private static IEnumerable<string> SplitForAnd(this string THIS)
        {
            // Splits a predicate on " and " outside quoted strings. "@a='x and y' and b=1" yields
            // "@a='x and y'" and "b=1". A backslash skips the next character in any state. The
            // match is case-sensitive, needs exactly one space on each side, and drops the
            // separator. Null or empty input yields nothing.
            if (String.IsNullOrEmpty(THIS))
                yield break;


            var len = THIS.Length;
            var state = "neutral";
            var lastBreak = 0;
            for (var i = 0; i < len; i++)
            {
                var c = THIS[i];
                switch (state)
                {
                    case "neutral":
                        switch (c)
                        {
                            case '\'':
                                state = "singlequotedstring";
                                break;
                            case '"':
                                state = "doublequotedstring";
                                break;
                            case '\\':
                                i++;
                                break;
                            case ' ':
                                // Do some scanning to ensure this is the end of an 'and' block
                                if (i + 5 <= len && THIS.Substring(i + 1, 4).Equals("and "))
                                {
                                    yield return THIS.Substring(lastBreak, i - lastBreak);
                                    lastBreak = i + 5;
                                }
                                break;
                        }
                        break;
                    case "singlequotedstring":
                        switch (c)
                        {
                            case '\'':
                                state = "neutral";
                                break;
                            case '\\':
                                i++;
                                break;
                        }
                        break;
                    case "doublequotedstring":
                        switch (c)
                        {
                            case '"':
                                state = "neutral";
                                break;
                            case '\\':
                                i++;
                                break;
                        }
                        break;
                }
            }

            yield return THIS.Substring(lastBreak);
        }


        /// <summary>
        /// Goes through the xpath given and traverses the Xml tree until it either hits a leaf,
        /// of a node described by a node attribute; then it creates the rest of the nodes.
        /// </summary>
        /// <param name="context">The context node</param>
        /// <param name="xpath">The xpath of </param>
        /// <returns></returns>
        public static XmlNode GetOrCreateNode(this XmlNode context, XPath xpath, XmlNamespaceManager nm = null)
        {
            if (context == null || xpath == null)
                return null;

            // Get the document
            var doc = context.OwnerDocument == null ? context as XmlDocument : context.OwnerDocument;

            // Move into the node
            var ret = context;

            // Split it by /
            var components = new List<string>(xpath.Path.Split('/'));
            if (components.Count == 0)
                throw new XmlExtensionException("invalid xpath provided");

            // Handle the root node case
            if (string.IsNullOrEmpty(components[0]))
            {
                if (components.Count < 2)
                    throw new XmlExtensionException("invalid root xpath provided");

                if (string.IsNullOrEmpty(components[1]))
                    throw new XmlExtensionException("root descendant queries are not supported");

                // Get the root node
                var rootxpath = string.Format("{0}/{1}", components[0], components[1]);
                if (nm != null)
                    ret = context.SelectSingleNode(rootxpath, nm);
                else
                    ret = context.SelectSingleNode(rootxpath);

                if (ret == null)
                    throw new XmlExtensionException("root xpath provided did not match the root document element. Component = " + components[1] + ". Path = " + xpath.Path);

                // Both the empty component and the root step are consumed, so the walk continues
                // below the root element.
                components.RemoveRange(0, 2);
            }
            // See if we have an attribute mapping
            else if (ret != null &&
                components[0] == ret.Name &&
                components.Count == 2 &&
                components[1].StartsWith("@"))
            {
                // Test for existence
                var attr = ret.Attributes.GetNamedItem(components[1].Substring(1));
                if (attr == null)
                {
                    // Tokenize on :
                    var tokens = components[1].Substring(1).Split(':');
                    var nsprefix = "";
                    var t = "";

                    // "p:name" takes its namespace from nm under prefix p. Without nm the
                    // attribute has no namespace URI. More than one ':' throws.
                    switch (tokens.Length)
                    {
                        case 1:
                            t = tokens[0];
                            break;
                        case 2:
                            t = tokens[1];
                            nsprefix = tokens[0];
                            break;
                        default:
                            throw new XmlExtensionException("provided invalid attribute specification: " + xpath.Path);
                    }
                    attr = ret.OwnerDocument.CreateNode(XmlNodeType.Attribute, nsprefix, t, nm != null ? nm.LookupNamespace(nsprefix) : null);
                    ret.Attributes.SetNamedItem(attr);
                }
                return attr;
            }

            // Go through the xpath values
            while (ret != null && components.Count > 0)
            {
                string tmp = components[0];
                components.RemoveAt(0);

                // Make sure it isn't an attribute xpath
                if (tmp[0] == '@')
                {
                    // An attribute step must be the last one. It is found or created on the
                    // current node.
                    if (components.Count != 0)
                        throw new XmlExtensionException("attribute xpath components must be the last component provided");

                    // Get the attribute
                    XmlAttribute attr = ret.Attributes[tmp.Substring(1)];
                    if (attr == null)
                    {
                        // Create the attribute
                        string ns_prefix = null;
                        string t = tmp.Substring(1, tmp.Length - 1);

                        // For "@p:name", the namespace comes from declarations in scope on the
                        // current node, not from nm.
                        if (t.IndexOf(':') >= 0)
                            ns_prefix = t.Substring(0, t.IndexOf(':'));

                        if (!string.IsNullOrEmpty(ns_prefix))
                            attr = doc.CreateAttribute(t, ret.GetNamespaceOfPrefix(ns_prefix));

                        else
                            attr = doc.CreateAttribute(t);

                        if (attr == null)
                            throw new XmlExtensionException("failed to set XML attribute");

                        // Append it
                        ret.Attributes.SetNamedItem(attr);
                    }

                    // Break out
                    return attr;
                }
                // Find the node
                var tempNode = (nm != null) ?
                    ret.SelectSingleNode(tmp, nm) :
                    ret.SelectSingleNode(tmp);

                if (tempNode != null)
                {
                    ret = tempNode;
                    continue;
                }

                // Check for a predicate
                string t_name = null;
                string t_node = null;
                string t_predicate = null;
                int p_start = tmp.IndexOf('[');
                // Only one predicate, at the very end of a step, is accepted. "x[a]" works, while
                // "x[a][b]" or text after the first ']' throws.
                if (p_start >= 0)
                {
                    // Get an end marker
                    int p_end = tmp.IndexOf(']', p_start + 1);
                    if (p_end < 0)
                        throw new XmlExtensionException("invalid predicate expression provided");
                    if (p_end + 1 < tmp.Length)
                        throw new XmlExtensionException("unsupported predicate expression provided");

                    t_predicate = tmp.Substring(p_start + 1, p_end - p_start - 1);
                    tmp = tmp.Substring(0, p_start);
                }

                t_node = tmp;
                // The prefix of "p:local" is used only to look up the element's namespace in nm.
                if (t_node.IndexOf(':') >= 0)
                    t_name = t_node.Substring(0, t_node.IndexOf(':'));

                // Create a new element
                var ns = "";
                if (nm != null)
                    ns = nm.LookupNamespace(t_name);
                tempNode = doc.CreateElement(t_node, ns);
                if (tempNode == null)
                    throw new XmlExtensionException("failed to create node " + t_node);

                // Append to the child
                ret.AppendChild(tempNode);

                // Handle the predicate, if present
                if (!String.IsNullOrEmpty(t_predicate))
                    HandlePredicate(tempNode, t_predicate, nm);

                // Descend into the tree
                ret = tempNode;
            }

            return ret;
        }


        /// <summary>
        /// Handles node predicates for when the xml is created
        /// </summary>
        /// <param name="tempNode">Node to begin at</param>
        /// <param name="predicate">Predicate xpath</param>
        /// <param name="nm">xml namespace manager</param>
        private static void HandlePredicate(XmlNode tempNode, string predicate, XmlNamespaceManager nm)
        {
            var splitNode = default(XmlNode);
            var andPaths = SplitForAnd(predicate);
            foreach (var path in andPaths)
            {
                var left = default(string);
                var right = default(string);
                // Each term is read as left=right. A term without '=' names a node to create and
                // leaves its text unset.
                var pieces = path.Split(new[] { '=' }, 2);
                if (pieces.Length > 1)
                {
                    left = pieces[0];
                    right = pieces[1];
                }
                else
                {
                    left = path;
                }
                if (!string.IsNullOrEmpty(right))
                {
                    // Matching quotes around the value are stripped. A closing quote that differs
                    // from the opening one throws.
                    if (right[0] == '\'' || right[0] == '"')
                    {
                        if (right[right.Length - 1] != right[0])
                            throw new XmlExtensionException("invalid predicate value");
                        right = right.Substring(1, right.Length - 2);
                    }
                }

                // Ignore negations
                var notRegex = new System.Text.RegularExpressions.Regex(@"^not\((.*)\)$");
                // Terms of the form not(...) are skipped, since creating nodes cannot satisfy a
                // negation.
                if (notRegex.Match(left).Success)
                    continue;

                // Create the child nodes
                splitNode = tempNode.GetOrCreateNode(new XPath(left), nm);
                if (splitNode == null)
                    throw new XmlExtensionException("failed to create nodes for predicate path");

                // Set the value, if present
                if (right != null)
                    splitNode.InnerText = right;
            }
        }

        /// <summary>
        /// Navigates to the Xml from the XPath.
        /// </summary>
        /// <param name="xPathDocument">The XPath document to convert</param>
        /// <returns>The XML Document</returns>
        public static XmlDocument ToXmlDocument(this XPathDocument xPathDocument)
        {
            if (xPathDocument == null)
                return null;
            var retXmlDocument = new XmlDocument();
            // Loads through a reader over the whole navigator subtree. A null input gives null.
            retXmlDocument.Load(xPathDocument.CreateNavigator().ReadSubtree());
            return retXmlDocument;
        }

        /// <summary>
        /// Converts an Xml document to an XPath document
        /// </summary>
        /// <param name="xmlDocument">The XML to convert</param>
        /// <returns>The XPath document</returns>
        public static XPathDocument ToXPathDocument(this XmlDocument xmlDocument)
        {
            if (xmlDocument == null)
                return null;
            MemoryStream str = new MemoryStream();
            xmlDocument.Save(str);
            // Rewind, or the XPathDocument reads from the end of the stream and finds no content.
            str.Position = 0;
            return new XPathDocument(str);
        }

        /// <summary>
        /// A utility for getting a value from an XML node at a path
        /// </summary>
        /// <param name="node">The node</param>
        /// <param name="xpath">The xpath to fetch a value from</param>
        /// <returns>the element value at the xpath</returns>
        public static string GetXPathValue(this XmlNode node, string xpath, XmlNamespaceManager namespaceManager)
        {
            if (string.IsNullOrEmpty(xpath) ||
                     node == null)
                return null;
            var result = node.SelectSingleNode(xpath, namespaceManager);
            if (result == null)
                return null;
            // InnerText of an element joins all its descendant text. A missing match, a null node
            // or an empty path gives null.
            return result.InnerText;
        }

        /// <summary>
        /// A utility for getting a value from an XML node at a path
        /// </summary>
        /// <param name="node">The node</param>
        /// <param name="xpath">The xpath to fetch a value from</param>
        /// <returns>the element value at the xpath</returns>
        public static string GetXPathValue(this XmlNode node, XPath xpath, XmlNamespaceManager namespaceManager)
        {
            if (xpath != null)
                return GetXPathValue(node, xpath.Path, namespaceManager);
            else
                return null;
        }

        /// <summary>
        /// Sets an XML value for a given Xpath, should only be used to set value to leaf nodes,
        /// as this will only return success for leaf nodes
        /// </summary>
        /// <param name="node"></param>
        /// <param name="xpath"></param>
        /// <param name="namespaceManager"></param>
        /// <param name="value"></param>
        /// <param name="force">if true, null values are allowed</param>
        /// <returns></returns>
        public static bool SetXPathValue(this XmlNode node, string xpath, XmlNamespaceManager namespaceManager, string value, bool force = false)
        {
            if (string.IsNullOrEmpty(xpath))
                return false;
            return SetXPathValue(node, new XPath(xpath), namespaceManager, value, force);
        }

        /// <summary>
        /// Sets an XML value for a given Xpath, should only be used to set value to leaf nodes,
        /// as this will only return success for leaf nodes
        /// </summary>
        /// <param name="document"></param>
        /// <param name="xpath"></param>
        /// <param name="namespaceManager"></param>
        /// <param name="value"></param>
        /// <param name="allowNullValue">if true, null values are allowed</param>
        /// <returns></returns>
        public static bool SetXPathValue(this XmlDocument document, string xpath, XmlNamespaceManager namespaceManager, string value, bool allowNullValue = false)
        {
            return SetXPathValue((XmlNode)document, xpath, namespaceManager, value, allowNullValue);
        }

        /// <summary>
        /// A utility for setting an XML document node at an arbitrary point in the document
        /// </summary>
        /// <param name="node">The node</param>
        /// <param name="xpath">The xpath to set a value at</param>
        /// <param name="namespaceManager"></param>
        /// <param name="value">The value to set</param>
        /// <returns>true on success, false on failure</returns>
        public static bool SetXPathValue(this XmlNode node, XPath xpath, XmlNamespaceManager namespaceManager, string value, bool allowNullValue = false)
        {
            // If we have nothing to do stuff now...
            if (xpath == null || namespaceManager == null || (value == null && !allowNullValue))
                return false;

            // Create the node
            var ret = node.GetOrCreateNode(xpath, namespaceManager);
            // The node is created when missing. Setting InnerText on an existing element replaces
            // all its children with one text node, so non-leaf targets lose their content. Without
            // a namespace manager, or with a null value and allowNullValue unset, nothing is
            // written and the result is false.
            if (ret == null)
                return false;

            // Set the inner text
            ret.InnerText = value;

            // Done
            return true;
        }

        /// <summary>
        /// A utility for setting an XML document node at an arbitrary point in the document
        /// </summary>
        /// <param name="document">The document</param>
        /// <param name="xpath">The xpath to set a value at</param>
        /// <param name="namespaceManager"></param>
        /// <param name="value">The value to set</param>
        /// <returns>true on success, false on failure</returns>
        public static bool SetXPathValue(this XmlDocument document, XPath xpath, XmlNamespaceManager namespaceManager, string value)
        {
            // No allowNullValue is passed, so a null value always returns false here.
            return SetXPathValue((XmlNode)document, xpath, namespaceManager, value);
        }

        /// <summary>
        /// Gets an XmlNode at the root of the given document.  Returns null if no document is provided
        /// </summary>
        /// <param name="document"></param>
        /// <returns></returns>
        public static XmlNode RootNode(this XmlDocument document)
        {
            // "/" selects the document node itself, not its root element.
            if (document != null)
                return document.SelectSingleNode("/");
            else
                return null;
        }
    }
}
