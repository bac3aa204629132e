/*
 * Two kinds of license limit: trial length in days, or runtime in minutes.
 */
namespace App.Licensing
{
    enum LicenseLimit
    {
        Trial_Days,
        Runtime_Minutes
    }
}
