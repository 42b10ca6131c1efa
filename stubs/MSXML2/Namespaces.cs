// Stand-in for the COM libraries MSXML2 and mshtml, which have no COM here.
namespace MSXML2 { }
namespace mshtml { }
