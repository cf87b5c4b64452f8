/*
 * Exception that carries a Path string along with the optional message and inner exception; each
 * constructor sets Path.
 */
using System;

namespace Melvato.Lib.Patching;

public class PatchCreationException : Exception
{
    public string Path { get; set; }
    
    public PatchCreationException(string path) : base()
    {
        this.Path = path;
    }
    public PatchCreationException(string message, string path) : base(message)
    {
        this.Path = path;
    }
    public PatchCreationException(string message, string path, Exception inner) : base(message, inner)
    {
        this.Path = path;
    }
}
