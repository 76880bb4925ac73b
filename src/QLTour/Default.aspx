<%@ Page Language="C#" CodeFile="Default.aspx.cs" Inherits="_Default" %>
Xin chào <%: Session["UserName"] %> | <a href="pages/Login/ChangePass.aspx">Đổi mật khẩu</a>
