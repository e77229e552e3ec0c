<!-- Stand-in for the page that Help > Check for Updates downloads: http://blog.example/rbac-manager-latest-version.aspx -->
<html>
<head><title>RBAC Manager</title></head>
<body>
<p>Latest Version 1.5.5.0</p>
</body>
</html>
