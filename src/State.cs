/*
 * Names four status values: Normal, Processing, Notice and Error.
 */
namespace OddsComp
{
    internal enum State
    {
        Normal,
        Processing,
        Notice,
        Error,
    }
}
