<?xml version="1.0"?>
<!-- Group.MakePublishInfoExt: publish.xslt's shape plus logs (object, type), triggers (object, type, method, id), users (name, enabled) -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
<xsl:template match="/rws">
<p><b><xsl:value-of select="@status" /></b></p>
<table border="1">
<tr><td>Group</td><td><xsl:value-of select="@name" /></td></tr>
<tr><td>Info</td><td><xsl:value-of select="@info" /></td></tr>
<tr><td>Version</td><td><xsl:value-of select="@version" /></td></tr>
<tr><td>Active</td><td><xsl:value-of select="@active" /></td></tr>
<tr><td>Anonymous</td><td><xsl:value-of select="@anonymous" /></td></tr>
<tr><td>Only encrypted</td><td><xsl:value-of select="@onlyencrypt" /></td></tr>
</table>
<xsl:apply-templates select="*" />
</xsl:template>
<xsl:template match="messages|commands|properties">
<h4><xsl:value-of select="name()" /></h4>
<table border="1">
<tr><th>Name</th><th>Info</th></tr>
<xsl:for-each select="*">
<tr><td><xsl:value-of select="@name" /></td><td><xsl:value-of select="@info" /></td></tr>
</xsl:for-each>
</table>
</xsl:template>
<xsl:template match="logs">
<h4>logs</h4>
<table border="1">
<tr><th>Type</th><th>Object</th></tr>
<xsl:for-each select="log">
<tr><td><xsl:value-of select="@type" /></td><td><xsl:value-of select="@object" /></td></tr>
</xsl:for-each>
</table>
</xsl:template>
<xsl:template match="triggers">
<h4>triggers</h4>
<table border="1">
<tr><th>ID</th><th>Method</th><th>Type</th><th>Object</th></tr>
<xsl:for-each select="trigger">
<tr><td><xsl:value-of select="@id" /></td><td><xsl:value-of select="@method" /></td><td><xsl:value-of select="@type" /></td><td><xsl:value-of select="@object" /></td></tr>
</xsl:for-each>
</table>
</xsl:template>
<xsl:template match="users">
<h4>users</h4>
<table border="1">
<tr><th>Name</th><th>Enabled</th></tr>
<xsl:for-each select="user">
<tr><td><xsl:value-of select="@name" /></td><td><xsl:value-of select="@enabled" /></td></tr>
</xsl:for-each>
</table>
</xsl:template>
</xsl:stylesheet>
