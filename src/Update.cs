/*
 * Status enums for update checks and error codes, starting at zero.
 */
namespace Pellemex
{
    enum UpdateResult {
        UPDATE_NETWORK_ERROR = 0,
        UPDATE_NEW,
        UPDATE_NO
    };

    enum ResultCode {
        ERR_OK = 0,
        ERR_XMLFILE,
        ERR_NOTE_NOTCREATE
    };
}
