/*
 * Sex of a person, compared and hashed with the other person fields.
 */
namespace BaseTypes
{
    public enum TSex
    {
        MALE,
        FEMALE
    }
}
