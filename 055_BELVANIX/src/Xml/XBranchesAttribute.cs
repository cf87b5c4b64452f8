using System;
using System.Xml;


namespace BELVANIX.Xml
{
    /// <summary>
    /// Describes the requisite upstream branch definitions for a given piece of xml,
    /// Where a branch is defined as a repeating xml structure
    /// ex: a bank statement series consists of the statements, which are 
    /// defined like their own xml documents, but really they are just subsections.
    /// In fact in ReST style xml banking feeds, 
    /// this is the _href section of a browse call.
    /// If you don't know the branch points when serializing, 
    /// you can still use the serializer to get branch points, but 
    /// branch branch is preferential because large XML entities
    /// (say with thousands of repeating sections) can be slow to
    /// evaluate, since the serializer will need to look for
    /// branches between every node and its parent.
    ///  if you are not sure how to use this properly, 
    /// do not worry about getting your branches defined up front,
    /// just allow the serializer to do its number on the xml to get the 
    /// branch points.  If this makes the application slow, 
    /// consider adding branch points to help the serializer out, which
    /// will reduce the evaluation search space.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class XBranchesAttribute : XAttribute
    {
        /// <summary>
        /// The branch paths
        /// </summary>
        public string[] Paths { get; private set; }

        /// <summary>
        /// Sets the branches for the class
        /// </summary>
        /// <param name="paths">an array of XPaths.  Each XPath is a sequence of nodes separeted by '/', and is unrooted</param>
        public XBranchesAttribute(params string[] paths)
        {
            // Paths are stored exactly as given, without validation. Each is an unrooted sequence
            // of node names separated by '/', such as "Statements/Statement". With no arguments
            // Paths is an empty array.
            Paths = paths;
        }
    }
}
