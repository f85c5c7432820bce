internal enum LogLevel
{
    Info,
    Error
}

public enum BevelStyle
{
    Lowered,
    Raised
}

public enum BevelKind
{
    Box,
    Frame,
    TopLine,
    BottomLine,
    LeftLine,
    RightLine,
    Spacer
}

internal enum DeliveryChannel
{
    短信,
    邮件
}

internal enum FileKind
{
    Excel,
    Csv
}

internal enum ImportMode
{
    Table,
    File,
    Database
}

internal enum ImportPass
{
    Collect,
    Check
}

internal enum IdFileKind
{
    iddetail,
    idlink
}

internal enum MailSecurity
{
    BSSL_NONE,
    BSSL_STARTTLS,
    BSSL_SSL_TLS
}

internal enum PageState
{
    Overview,
    Entries,
    Processing,
    Results,
    Search,
    SearchResult
}

internal enum WorkKind
{
    Check,
    Import,
    Lookup
}

internal enum ToolbarMode
{
    None
}

internal enum LicenseType
{
    Trial,
    Full
}
