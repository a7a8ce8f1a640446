<?xml version="1.0"?>
<!-- Group.MakePublishInfo: <rws status version name info active anonymous onlyencrypt> with messages, commands, properties -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
<xsl:template match="/rws">
<p><b><xsl:value-of select="@status" /></b></p>
<xsl:if test="@name">
<table border="1">
<tr><td>Group</td><td><xsl:value-of select="@name" /></td></tr>
<tr><td>Info</td><td><xsl:value-of select="@info" /></td></tr>
<tr><td>Version</td><td><xsl:value-of select="@version" /></td></tr>
<tr><td>Active</td><td><xsl:value-of select="@active" /></td></tr>
<tr><td>Anonymous</td><td><xsl:value-of select="@anonymous" /></td></tr>
<tr><td>Only encrypted</td><td><xsl:value-of select="@onlyencrypt" /></td></tr>
</table>
<xsl:apply-templates select="messages|commands|properties" />
</xsl:if>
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
</xsl:stylesheet>
