/*
 * Mutable description of one router: identity strings, keyword arrays and a wait time. Every
 * property has a default, so a new instance is usable as a generic profile.
 */
namespace ObriTec.Models;

public sealed class RouterProfile
{
    public string Id { get; set; } = "generic-router";
    public string Vendor { get; set; } = "Generic";
    public string Model { get; set; } = "راوتر عام";
    /// <summary>
    /// Empty by default, unlike every other keyword array here, which starts with entries mixing
    /// English and Arabic terms.
    /// </summary>
    public string[] MatchKeywords { get; set; } = [];
    public string[] LoginSuccessKeywords { get; set; } = ["logout", "sign out", "تسجيل الخروج"];
    public string[] NavigationKeywords { get; set; } = ["lan", "dhcp", "static", "reservation", "حجز", "تثبيت"];
    public string[] IpFieldKeywords { get; set; } = ["ipaddress", "ip_address", "ipaddr", "hostip", "staticip"];
    public string[] MacFieldKeywords { get; set; } = ["macaddress", "mac_address", "macaddr", "clientmac", "hwaddr"];
    public string[] NameFieldKeywords { get; set; } = ["hostname", "devicename", "description", "name"];
    public string[] AddButtonKeywords { get; set; } = ["add", "new", "إضافة", "جديد"];
    public string[] SaveButtonKeywords { get; set; } = ["save", "apply", "submit", "ok", "حفظ", "تطبيق", "موافق"];
    /// <summary>
    /// Default of 180 seconds is three minutes.
    /// </summary>
    public int LoginWaitSeconds { get; set; } = 180;
}
