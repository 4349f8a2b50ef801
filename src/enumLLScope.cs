/*
 * Declares an internal enumeration with two values, LLSWhole and LLSSelection.
 */
namespace fenmeLin
{
    enum enumLLScope { LLSWhole, LLSSelection }
}
