namespace Coplink_Interface.Structures
{
    // Login and the secure FTP upload import this namespace; neither uses a type from it.
}
